/*
 * Shows the failover cluster's title in an editable text box and, once a view model is attached,
 * binds that box to the model's Title and registers an error manager over the same model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.DetailViews;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.FailoverCluster
{
    public partial class FailoverClusterDetailView : DetailView
    {
        public FailoverClusterDetailView()
        {
            InitializeComponent();

            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if any other view model type is attached, so this view works only
            // with FailoverClusterDetailViewModel.
            var vm = (FailoverClusterDetailViewModel) ViewModel;

            this.ControlBindings.AddBinding(_titleDetailedTextbox.Edit, x => x.EditValue, vm, x => x.Title, updateMode: DataSourceUpdateMode.OnPropertyChanged);
            this.ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
        }
    }
}
