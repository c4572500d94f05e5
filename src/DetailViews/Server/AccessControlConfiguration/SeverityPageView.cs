/*
 * Hosts the severity table and the colour editor side by side. It hands each of them its child
 * view model from the page view model, and it shows the splitter only while the editor is visible.
 */
namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration
{
    using System;

    using Garvanex.Controls.Controls;
   
    /// <summary>
    /// Представление цветов уровней важности.
    /// </summary>
    public partial class SeverityPageView : CscXtraView
    {
        public SeverityPageView()
        {
            InitializeComponent();

            _editorView.VisibleChanged += _editorView_VisibleChanged;

            ViewModelBinding += IndicatorStatesPageView_ViewModelBinding;
            ViewModelUnbinding += IndicatorStatesPageView_ViewModelUnbinding;
        }

        private void _editorView_VisibleChanged(object sender, EventArgs e)
        {
            // The editor hides itself when no row is loaded, so the splitter follows it.
            _splitter.Visible = _editorView.Visible;
        }

        private void IndicatorStatesPageView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (SeverityPageViewModel)ViewModel;
            _tableView.ViewModel = viewModel.TableViewModel;
            _editorView.ViewModel = viewModel.EditorViewModel;
        }

        private void IndicatorStatesPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // The child view models are detached before the page's own bindings are cleared.
            _tableView.ViewModel = null;
            _editorView.ViewModel = null;

            ControlBindings.Clear();
        }
    }
}
