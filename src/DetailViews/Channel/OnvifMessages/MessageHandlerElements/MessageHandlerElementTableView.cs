/*
 * Lays out a top bar with two buttons over an XmlTreeListView that fills the rest of the view. On
 * binding a MappingViewModel, both buttons go to the same AddMessageHandlerElementCommand and
 * differ only in the parameter they pass. The tree gets the view model's
 * MessageHandlerElementListItemTable as its own view model. Unbinding detaches the tree before
 * clearing the command bindings.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements
{
    /// <summary>
    /// The list of the message handler's conditions, attributes and values, with the buttons that
    /// add a condition or an attribute from the selected message node. Bound to a
    /// <see cref="MappingViewModel"/>.
    /// </summary>
    public class MessageHandlerElementTableView : CscXtraView
    {
        private readonly CscFlowLayoutPanel _actionLayout;
        private readonly CscSimpleButton _newCondition;
        private readonly CscSimpleButton _newAttribute;
        private readonly XmlTreeListView _tree;

        public MessageHandlerElementTableView()
        {
            _newCondition = new CscSimpleButton { Name = "_newCondition", Text = Resources.MessageHandlerElementTableView_New_condition, AutoSize = true };
            _newAttribute = new CscSimpleButton { Name = "_newAttribute", Text = "New attribute", AutoSize = true };
            _actionLayout = new CscFlowLayoutPanel { Name = "_actionLayout", Dock = DockStyle.Top, AutoSize = true };
            _actionLayout.Controls.Add(_newCondition);
            _actionLayout.Controls.Add(_newAttribute);
            _tree = new XmlTreeListView { Name = "_tree", Dock = DockStyle.Fill };

            SuspendLayout();
            // The fill-docked tree is added before the top-docked bar because WinForms docks the
            // later-added control first, so the bar takes the top edge and the tree fills what
            // remains.
            Controls.Add(_tree);
            Controls.Add(_actionLayout);
            Name = "MessageHandlerElementTableView";
            ResumeLayout(false);

            ViewModelBinding += MessageHandlerElementTableView_ViewModelBinding;
            ViewModelUnbinding += MessageHandlerElementTableView_ViewModelUnbinding;
        }

        private void MessageHandlerElementTableView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (MappingViewModel)ViewModel;

            // The parameter decides what kind of element the shared command adds: Condition here,
            // Attribute on the next line.
            ControlBindings.AddCommandBinding(_newCondition, viewModel.AddMessageHandlerElementCommand, BindingOptions.Default, MessageHandlerElementType.Condition);
            ControlBindings.AddCommandBinding(_newAttribute, viewModel.AddMessageHandlerElementCommand, BindingOptions.Default, MessageHandlerElementType.Attribute);
            // The tree binds itself to the table through its own view model, separate from this
            // view's command bindings.
            _tree.ViewModel = viewModel.MessageHandlerElementListItemTable;
        }

        private void MessageHandlerElementTableView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // The tree is detached first, so it lets go of the table before the command bindings
            // are cleared.
            _tree.ViewModel = null;
            ControlBindings.Clear();
        }
    }
}
