/*
 * Hosts a camera table view and an editor view under a header, with a splitter between them. On
 * view model binding the page casts it to CamioCamerasPageViewModel and hands its table and editor
 * child view models to the two views; unbinding detaches both and clears the control bindings.
 */
using System;
using System.Windows.Forms;

using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
    public partial class CamioCamerasPageView : CscXtraView
    {
        public CamioCamerasPageView()
        {
            InitializeComponent();

            _editorView.VisibleChanged += _editorView_VisibleChanged;

            ViewModelBinding += CamioCamerasPageView_ViewModelBinding;
            ViewModelUnbinding += CamioCamerasPageView_ViewModelUnbinding;
        }

        private void _editorView_VisibleChanged(object sender, EventArgs e)
        {
            // Hides the splitter whenever the editor is hidden, so no divider is left with only
            // the table to size.
            _splitter.Visible = _editorView.Visible;
        }

        private void CamioCamerasPageView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (CamioCamerasPageViewModel) ViewModel;

            _tableView.ViewModel = viewModel.TableViewModel;
            _editorView.ViewModel = viewModel.EditorViewModel;
        }

        private void CamioCamerasPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _tableView.ViewModel = null;
            _editorView.ViewModel = null;
            ControlBindings.Clear();
        }
    }
}
