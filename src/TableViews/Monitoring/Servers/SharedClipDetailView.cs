/*
 * Hosts the shared-clip grid in a dialog with a header search box, a refresh button and an OK
 * button. On binding it pushes the current search text into the inner model and then hands that
 * model to the grid. Search changes and refresh clicks are forwarded to the same inner model only
 * while a view model is bound. Key presses go to the grid first, and F5 falls back to the refresh
 * button.
 */
using System;
using Csc.Infrastructure.Bindings;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Csc.Data;
using Version = System.Version;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    public partial class SharedClipDetailView : CscXtraView, IDialogView
    {
        public SharedClipDetailView()
        {
            InitializeComponent();
            ViewModelBinding += ArchiveStatsEntryDetailView_ViewModelBinding;
            ViewModelUnbinding += ArchiveStatsEntryDetailView_ViewModelUnbinding;
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
            _refresh.Click += _refresh_Click;
        }

        private void _refresh_Click(object sender, EventArgs e)
        {
            // Ignores clicks that arrive while no view model is attached, since the cast below
            // needs one.
            if (!IsBound)
                return;
            var model = (SharedClipDetailDialogViewModel)ViewModel;
            model.InnerModel.RefreshAsync(default(System.Threading.CancellationToken));
        }

        public IDialogViewModel DialogViewModel => (IDialogViewModel)ViewModel;

        /// <summary>
        /// The footer holds only the OK button, so it is returned as CancelButton and no
        /// AcceptButton is given.
        /// </summary>
        public IButtonControl AcceptButton => null;

        public IButtonControl CancelButton => _ok;

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            if (_grid.CanPerformOnKeyDown(e))
            {
                _grid.PerformOnKeyDown(e);
                return;
            }
            // F5 reaches this point only when the grid did not claim the key.
            if (e.KeyCode == Keys.F5)
            {
                _refresh.PerformClick();
                e.Handled = true;
            }
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            if (_grid.CanPerformOnKeyDown(e))
            {
                return true;
            }
            return e.KeyCode == Keys.F5 && _refresh.Visible && _refresh.Enabled;
        }

        private void ArchiveStatsEntryDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var dialogViewModel = (SharedClipDetailDialogViewModel)ViewModel;
            // Applies any text already in the search box before the grid gets the model, so a
            // filter typed earlier is kept.
            dialogViewModel.InnerModel.Search(_header.SearchControl.Text);
            _grid.ViewModel = dialogViewModel.InnerModel;
        }
       
        private void ArchiveStatsEntryDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            var viewModel = (SharedClipDetailDialogViewModel)ViewModel;
            _grid.ViewModel = null;
            ControlBindings.Clear();
        }
        
        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            if (!IsBound)
                return;
            var viewModel = (SharedClipDetailDialogViewModel)ViewModel;
            viewModel.InnerModel.Search(e.SearchString);
        }
    }
}
