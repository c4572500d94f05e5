/*
 * Builds a dialog body of a header, a check-box tree of MessageHandlerListItem names, and OK and
 * Cancel buttons, and exposes the view model and both buttons through IDialogView. Check states
 * are kept in step by hand rather than by binding. ShowCheckStates copies each item's CheckState
 * onto its node, and Tree_AfterCheckNode writes a node's new state back to its item. The header
 * text follows the view model's Caption one way.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.ImportExport
{
    /// <summary>
    /// Lists the message handlers of a <see cref="UserEventsDialogViewModel"/> by name, each with a
    /// check box that follows its item's CheckState, above OK and Cancel.
    /// </summary>
    public class UserEventsDialogView : CscXtraView, IDialogView
    {
        private readonly CscViewHeaderControl _header;
        private readonly TreeList _tree;
        private readonly CscSimpleButton _okButton;
        private readonly CscSimpleButton _cancelButton;

        public UserEventsDialogView()
        {
            SuspendLayout();
            _tree = new TreeList { Name = "_tree", Dock = DockStyle.Fill };
            _tree.Columns.Add(new TreeListColumn { Name = "_name", FieldName = nameof(MessageHandlerListItem.Name), Caption = "Name", Visible = true, VisibleIndex = 0 });
            _tree.OptionsView.ShowColumns = false;
            _tree.OptionsView.ShowCheckBoxes = true;
            _tree.OptionsBehavior.Editable = false;
            _tree.AfterCheckNode += Tree_AfterCheckNode;
            _tree.NodesReloaded += (s, e) => ShowCheckStates();
            // The tree is added first so the bottom button bar and top header, added later, dock
            // first and the tree fills the space between them.
            Controls.Add(_tree);

            _okButton = new CscSimpleButton { Name = "_okButton", Text = "OK" };
            _cancelButton = new CscSimpleButton { Name = "_cancelButton", Text = "Cancel" };
            // Right-to-left flow puts the first-added Cancel at the right edge and OK to its left.
            var buttons = new FlowLayoutPanel { Name = "_buttons", Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_cancelButton);
            buttons.Controls.Add(_okButton);
            Controls.Add(buttons);

            _header = new CscViewHeaderControl { Name = "_header", Dock = DockStyle.Top, DrawLine = true, IsFormHeader = true };
            Controls.Add(_header);

            Name = "UserEventsDialogView";
            Size = new System.Drawing.Size(400, 420);
            // Runs one layout pass after all controls are in place.
            ResumeLayout(false);
            PerformLayout();

            ViewModelType = typeof(UserEventsDialogViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        /// <summary>
        /// The as-cast yields null when no IDialogViewModel is bound.
        /// </summary>
        IDialogViewModel IDialogView.DialogViewModel => ViewModel as IDialogViewModel;

        IButtonControl IDialogView.AcceptButton => _okButton;

        IButtonControl IDialogView.CancelButton => _cancelButton;

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (UserEventsDialogViewModel)ViewModel;
            ControlBindings.AddOneWayBinding(_header, x => x.Text, viewModel, x => x.Caption);
            _tree.DataSource = viewModel.ItemsTable.Items;
            // Pushed right after the data source is set, so the first nodes show the items'
            // states.
            ShowCheckStates();
            ControlBindings.AddCommandBinding(_okButton, viewModel.OkCommand, BindingOptions.UpdateOnNotification);
            ControlBindings.AddCommandBinding(_cancelButton, viewModel.CancelCommand, BindingOptions.UpdateOnNotification);
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
            _tree.DataSource = null;
        }

        /// <summary>
        /// Gives each node the check state of its item (after binding and after every reload).
        /// </summary>
        private void ShowCheckStates()
        {
            foreach (var node in _tree.GetNodeList())
            {
                // Nodes whose record is not a MessageHandlerListItem are left as they are.
                if (_tree.GetDataRecordByNode(node) is MessageHandlerListItem item)
                    _tree.SetNodeCheckState(node, item.CheckState);
            }
        }

        private void Tree_AfterCheckNode(object sender, NodeEventArgs e)
        {
            // Only the item is updated; a record of another type is ignored.
            if (_tree.GetDataRecordByNode(e.Node) is MessageHandlerListItem item)
                item.CheckState = e.Node.CheckState;
        }
    }
}
