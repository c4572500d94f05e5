/*
 * Binds the details page to its DataSourceProfileDetailViewModel when a view model is attached.
 * The title edit updates Title on each change, and the database box shows DatabaseId by resource
 * with its button bound to SelectDatabaseCommand. The control captions are then given to the view
 * model as field names, and an error manager is registered on the view model.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    public partial class DataSourceProfileDetailView : Csc.Views.DetailView
    {
        public DataSourceProfileDetailView()
        {
            InitializeComponent();
            this.ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if a view model of another type is attached.
            var viewModel = (DataSourceProfileDetailViewModel)this.ViewModel;
            this.ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.Title,
                null,
                null,
                DataSourceUpdateMode.OnPropertyChanged);

            this.ControlBindings.BindResourceId(_database.CscIconTextEditButton.IconTextEdit, viewModel, x => x.DatabaseId);
            this.ControlBindings.AddCommandBinding(_database.CscIconTextEditButton.SimpleButton, viewModel, x => x.SelectDatabaseCommand);

            // Keys match the bound property names, so validation for Title and DatabaseId can use
            // the captions shown on screen.
            viewModel.FieldNames["Title"] = _title.Caption;
            viewModel.FieldNames["DatabaseId"] = _database.Caption;
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }
    }
}
