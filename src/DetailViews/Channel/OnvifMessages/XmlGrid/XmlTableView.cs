/*
 * Panel that shows a MappingViewModel's XML as a tree, with a select-message button. Binding wires
 * the button to SelectMessageCommand and gives the model's XmlTable to the tree. Unbinding clears
 * all control bindings but leaves the tree's view model as it is.
 */
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using System;
using System.Windows.Forms;
using Csc.Resources;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public partial class XmlTableView : CscXtraView
    {
        public XmlTableView()
        {
            InitializeComponent();
            ViewModelBinding += ItemsTableView_ViewModelBinding;
            ViewModelUnbinding += ElementsTableView_ViewModelUnbinding;
        }

        private void ElementsTableView_ViewModelUnbinding(object sender, EventArgs e)
        {
            var viewModel = (MappingViewModel)ViewModel;

            ControlBindings.Clear();
        }

        private void ItemsTableView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (MappingViewModel)ViewModel;
            ControlBindings.AddCommandBinding(_selectMessage, viewModel, vm => vm.SelectMessageCommand, BindingOptions.DataSourceChanged, BindingOptions.Destructing);
            // The tree receives the nested XmlTable, not the mapping view model itself.
            _tree.ViewModel = viewModel.XmlTable;
        }
    }
}
