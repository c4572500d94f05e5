/*
 * Places the editor placeholder docked on the left, a splitter, and the command table filling the
 * rest. On binding, the placeholder follows the view model's EditorViewModel and the table
 * receives the whole list view model; unbinding undoes both.
 */
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands
{
    public partial class CustomCommandListView : Controls.Controls.CscXtraView
    {
        public CustomCommandListView()
        {
            InitializeComponent();

            ViewModelType = typeof(CustomCommandListViewModel);
            ViewModelBinding += MappingsView_ViewModelBinding;
            ViewModelUnbinding += MappingsView_ViewModelUnbinding;

            _editorHolder.UseDefaultBindings = true;
        }

        private void MappingsView_ViewModelBinding(object sender, System.EventArgs e)
        {
            CustomCommandListViewModel viewModel = (CustomCommandListViewModel) ViewModel;

            // Editor
            ControlBindings.AddOneWayBinding(_editorHolder, x => x.ViewModel,
                                             viewModel, x => x.EditorViewModel);

            // Table
            _table.ViewModel = viewModel;
        }

        private void MappingsView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Clearing the bindings drops the editor binding. The table is reset separately
            // because it was assigned directly rather than bound.
            this.ControlBindings.Clear();

            _table.ViewModel = null;
        }
    }
}
