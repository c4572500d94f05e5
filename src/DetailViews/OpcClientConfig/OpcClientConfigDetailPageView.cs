/*
 * Binds the OPC client configuration editors of a detail page to an OpcClientConfigViewModel. The
 * page receives a GarvanexPageViewModel wrapper and, when it is bound, works through the wrapper's
 * parent. It wires each editor to a view model property, maps property names to control captions,
 * and registers a DxPropertyErrorManager. On unbinding it clears the bindings.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.OpcClientConfig
{
    public partial class OpcClientConfigDetailPageView : CscXtraView
    {
        #region Constructors

        public OpcClientConfigDetailPageView()
        {
            InitializeComponent();

            ViewModelType = typeof(GarvanexPageViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += ReportDetailPageView_ViewModelUnbinding;
        }

        #endregion

        #region Methods

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the wrapper's parent is not an
            // OpcClientConfigViewModel.
            var viewModel = (OpcClientConfigViewModel) ((GarvanexPageViewModel)ViewModel).ParentViewModel;

            // The server text box is read-only in the designer, so ServerId changes only through
            // SelectServerIdCommand on the button.
            ControlBindings.BindResourceId(_server.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, viewModel.SelectServerIdCommand);

            // With OnPropertyChanged the view model receives each edit right away, not when the
            // field loses focus.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, viewModel, x => x.Host, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_progId.TextEdit, x => x.EditValue, viewModel, x => x.ProgId, DataSourceUpdateMode.OnPropertyChanged);  
            ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, viewModel, x => x.Username, DataSourceUpdateMode.OnPropertyChanged);
            // The check box binds to IsPasswordSet and the first text box to Password1; the second
            // box is not bound, which matches IsReenterPasswordEnabled being false.
            ControlBindings.AddBinding(_password.CheckEdit, x => x.EditValue, viewModel.PasswordBlock, x => x.IsPasswordSet.Value, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, viewModel.PasswordBlock, x => x.Password1.Value, DataSourceUpdateMode.OnPropertyChanged);

            // Maps property names to on-screen captions; Username and the password have no entry.
            viewModel.FieldNames[nameof(viewModel.Title)] = _title.Caption;
            viewModel.FieldNames[nameof(viewModel.Host)] = _host.Caption;
            viewModel.FieldNames[nameof(viewModel.ProgId)] = _progId.Caption;
            viewModel.FieldNames[nameof(viewModel.ServerId)] = _server.Caption;

            // Registered last, once the bindings and captions are in place, with the view model as
            // its source.
            ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = viewModel
                });
        }

        private void ReportDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clears the bindings added during binding, so a later bind starts with none.
            ControlBindings.Clear();
        }

        #endregion
    }
}
