/*
 * Hosts the archive statistics grid inside a dialog and connects it to the dialog view model's
 * inner model when binding happens. Key presses are passed on to the grid, and the OK button is
 * given to the dialog host as its cancel button.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    public partial class ArchiveStatsEntryDetailView : CscXtraView, IDialogView
    {
        public ArchiveStatsEntryDetailView()
        {
            InitializeComponent();

            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            // Key handling is left entirely to the grid, so the view acts only on keys the grid
            // accepts.
            if (_grid.CanPerformOnKeyDown(e))
                _grid.PerformOnKeyDown(e);
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            if (_grid.CanPerformOnKeyDown(e))
                return true;
            return false;
        }

        private void OnViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Detaches the grid before the bindings are cleared, so it stops reading the outgoing
            // model.
            _grid.ViewModel = null;
            ControlBindings.Clear();
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            // The cast requires an ArchiveStatsEntryDetailDialogViewModel; any other bound type
            // throws InvalidCastException.
            var viewModel = (ArchiveStatsEntryDetailDialogViewModel)ViewModel;
            _grid.ViewModel = viewModel.InnerModel;
        }

        #region IDialogView Members

        public IDialogViewModel DialogViewModel
        {
            get { return (IDialogViewModel)ViewModel; }
        }

        /// <summary>
        /// No accept button is supplied; the single OK button is exposed only through CancelButton.
        /// </summary>
        public IButtonControl AcceptButton
        {
            get { return null; }
        }

        public IButtonControl CancelButton
        {
            get { return _ok; }
        }

        #endregion
    }
}
