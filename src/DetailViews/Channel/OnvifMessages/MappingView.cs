/*
 * Hosts the mapping screen. When a MappingViewModel is bound, the same instance goes to both the
 * XML tree view and the items table, and the editor placeholder follows its EditorViewModel
 * through a one-way binding. On unbinding, only the XML view is detached.
 */
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors;
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages
{
    public partial class MappingView : Controls.Controls.CscXtraView
    {
        public MappingView()
        {
            InitializeComponent();
            ViewModelBinding += OnvifMessagesView_ViewModelBinding;
            ViewModelUnbinding += OnvifMessagesView_ViewModelUnbinding;
            _editorHolder.DefaultControl = new DefaultEditorView();
        }

        private void OnvifMessagesView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _xmlTableView.ViewModel = null;
        }

        private void OnvifMessagesView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if a view model of any other type is bound.
            var viewModel = (MappingViewModel)ViewModel;

            _xmlTableView.ViewModel = viewModel;
            _itemsTableView.ViewModel = viewModel;

            this.ControlBindings.AddOneWayBinding(_editorHolder, editor => editor.ViewModel, viewModel, vm => vm.EditorViewModel, null);
        }
    }
}
