/*
 * Hosts the archive entry grid inside a dialog with a header and an OK footer button. When a
 * dialog view model is bound, the grid gets that model's inner detail model as its own view model.
 * On unbind the grid is detached and the control bindings are cleared. Key presses are passed to
 * the grid only when the grid reports it can handle them.
 */
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public partial class ArchiveStatsEntryDetailView : Controls.Controls.CscXtraView, IDialogView
    {
        public ArchiveStatsEntryDetailView()
        {
            InitializeComponent();

            // Handlers are attached once in the constructor, so each bind and unbind cycle reuses
            // them.
            ViewModelBinding += ArchiveStatsEntryDetailView_ViewModelBinding;
            ViewModelUnbinding += ArchiveStatsEntryDetailView_ViewModelUnbinding;
        }

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            if (_grid.CanPerformOnKeyDown(e))
            {
                _grid.PerformOnKeyDown(e);
            }
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            if (_grid.CanPerformOnKeyDown(e))
            {
                return true;
            }
            return false;
        }

        private void ArchiveStatsEntryDetailView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Setting the grid's view model to null releases the detail model before the bindings
            // are cleared.
            _grid.ViewModel = null;
            ControlBindings.Clear();
        }

        private void ArchiveStatsEntryDetailView_ViewModelBinding(object sender, System.EventArgs e)
        {
            // The direct cast throws if the bound view model is any type other than
            // ArchiveStatsEntryDetailDialogViewModel.
            var viewModel = (ArchiveStatsEntryDetailDialogViewModel)ViewModel;
            _grid.ViewModel = viewModel.InnerModel;
        }

        public IDialogViewModel DialogViewModel => (IDialogViewModel)ViewModel;

        public IButtonControl AcceptButton => null;

        /// <summary>
        /// The OK button is returned as the cancel button, and there is no accept button.
        /// </summary>
        public IButtonControl CancelButton => _ok;
    }
}
