/*
 * Shows the message handler items of a MessageHandlersViewModel in a tree, with a search header
 * and action buttons above it. When a view model is bound, the tree is pointed at its item table,
 * the buttons are tied to its commands and the current search text is applied again. Unbinding
 * clears those bindings. Search text from the header box and from the ISearchable Search method
 * both end up in the same table's Search call.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using GarvanexResources = Csc.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// User event message handlers view.
    /// </summary>
    public partial class UserEventsTableView : CscXtraView, ISearchable
    {
        #region Definitions

        #endregion

        #region Constructor

        /// <summary>
        /// default Constructor
        /// </summary>
        public UserEventsTableView()
        {
            // InitializeComponent must run first, because the handlers attached below belong to
            // _tree and _header, which it creates.
            InitializeComponent();

            // Binding and unbinding are paired, so the control bindings added on each bind are
            // cleared on the next unbind.
            ViewModelBinding += ItemsTableView_ViewModelBinding;
            ViewModelUnbinding += ElementsTableView_ViewModelUnbinding;

            _tree.Tree.NodeChanged += Tree_NodeChanged;
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        #region Event Handlers
        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            MessageHandlersViewModel viewModel = ViewModel as MessageHandlersViewModel;
            // If the bound view model is not a MessageHandlersViewModel, the typed search text is
            // ignored.
            viewModel?.MessageHandlerListItemsTable.Search(e.SearchString);
        }

        private void ElementsTableView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clearing keeps commands from a previously bound view model from staying wired to the
            // buttons after a rebind.
            ControlBindings.Clear();
        }

        private void ItemsTableView_ViewModelBinding(object sender, EventArgs e)
        {
            MessageHandlersViewModel ViewModel = this.ViewModel as MessageHandlersViewModel;

            _tree.ViewModel = ViewModel.MessageHandlerListItemsTable;

            ControlBindings.AddCommandBinding(_edit, ViewModel.EditMessageHandlerCommand, BindingOptions.AllowReadOnlyMode);
            ControlBindings.AddCommandBinding(_delete, ViewModel.DeleteMessageHandlerCommand, BindingOptions.AllowReadOnlyMode);
            ControlBindings.AddCommandBinding(_showNotifications, ViewModel.ShowNotificationMessagesCommand, BindingOptions.AllowReadOnlyMode);

            // The New drop-down takes its entries from the view model's user actions. It is
            // registered in ControlBindings, so it is cleared together with the other bindings on
            // unbind.
            ControlBindings.Register(new UserActionGroupHandler2(ControlBindings, _new, ViewModel.GetUserActions())
            {
                Text = GarvanexResources.Menu_New
            });
            ControlBindings.AddCommandBinding(_import, ViewModel.ImportConfigurationCommand, BindingOptions.AllowReadOnlyMode | BindingOptions.IgnoreSelection);
            ControlBindings.AddCommandBinding(_export, ViewModel.ExportConfigurationCommand, BindingOptions.AllowReadOnlyMode | BindingOptions.IgnoreSelection);
      
            // Applies any text already in the search box, so a newly bound table starts with the
            // same filter the user had typed.
            ViewModel.MessageHandlerListItemsTable.Search(_header.SearchControl.Text);
        }

        private void Tree_NodeChanged(object sender, NodeChangedEventArgs e)
        {
        }

        #endregion

        #endregion

        /// <summary>
        /// Search method provided by Interface
        /// </summary>
        /// <param name="criteria">search criteria</param>
        public void Search(string criteria)
        {
            MessageHandlersViewModel ViewModel = this.ViewModel as MessageHandlersViewModel;

            // With no matching view model bound, the call does nothing.
            ViewModel?.MessageHandlerListItemsTable.Search(criteria);
        }
    }
}
