/*
 * Shows indicator states as a table beside an editor, with a splitter between them. Binding passes
 * the page view model's table and editor view models to the two child views. Unbinding detaches
 * them and clears the bindings. The splitter is shown only while the editor is visible.
 */
using Garvanex.Controls.Controls;
using System;
namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public partial class IndicatorStatesPageView : CscXtraView
    {
        public IndicatorStatesPageView()
        {
            InitializeComponent();
            _editorView.VisibleChanged += _editorView_VisibleChanged;
            ViewModelBinding += IndicatorStatesPageView_ViewModelBinding;
            ViewModelUnbinding += IndicatorStatesPageView_ViewModelUnbinding;
        }

        private void _editorView_VisibleChanged(object sender, System.EventArgs e)
        {
            // A splitter with nothing on one side would be pointless, so it hides and shows
            // together with the editor.
            _splitter.Visible = _editorView.Visible;
        }

        private void IndicatorStatesPageView_ViewModelBinding(object sender, System.EventArgs e)
        {
            var vm = (IndicatorStatesPageViewModel)ViewModel;
            _tableView.ViewModel = vm.TableViewModel;
            _editorView.ViewModel = vm.EditorViewModel;
        }

        /// <summary>
        /// Clearing the child view models means the child views stop holding the old page view
        /// model's objects.
        /// </summary>
        private void IndicatorStatesPageView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            _tableView.ViewModel = null;
            _editorView.ViewModel = null;
            ControlBindings.Clear();
        }
    }
}
