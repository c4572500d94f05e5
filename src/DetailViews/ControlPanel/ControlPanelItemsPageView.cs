/*
 * Hosts a ControlPanelItemsView as the page's only child; once a view model is bound, it hands
 * that child the nested items view model and registers an error manager that reads from the page
 * view model.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel
{
    public partial class ControlPanelItemsPageView : CscXtraView
    {
        public ControlPanelItemsPageView()
        {
            InitializeComponent();
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            var viewModel = (ControlPanelItemsPageViewModel) ViewModel;
            _configuration.ViewModel = viewModel.ControlPanelItemsViewModel;
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
        }
    }
}
