/*
 * Drives a MultiPageViewModel through OK, Cancel and optional Apply commands. OK and Apply share
 * Apply(), which refreshes state and succeeds at once if nothing changed. Otherwise it validates,
 * asks the page model whether saving may proceed, then saves and applies. OK then closes as
 * accepted and Apply reloads the pages. Cancel cancels the page model and closes unaccepted, and
 * the Closing handler lets the page model veto any close.
 */
using System.Linq;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views;

namespace Garvanex.Shell.Views
{
    public class MultiPageDialogViewModel : DialogViewModel
    {
        public ICommand OkCommand { get; protected set; }

        public ICommand CancelCommand { get; protected set; }

        public ICommand ApplyCommand { get; protected set; }

        private MultiPageViewModel _multiPageViewModel;

        [TrackChanges(TrackChangesDetectionOptions.Update)]
        public MultiPageViewModel MultiPageViewModel
        {
            get { return this._multiPageViewModel; }
            set
            {
                if (this.SetSubmodel(ref this._multiPageViewModel, value, "MultiPageViewModel"))
                {
                    // An edit on a page (or a reload of the pages) updates the dialog's state, so
                    // Apply follows IsChanged.
                    foreach (var model in value?.Pages.Cast<CommandViewModel>().Concat(new[] { value }) ?? Enumerable.Empty<CommandViewModel>())
                        model.StateChanged += (sender, e) => UpdateState();
                    Update();
                }
            }
        }

        private void MultiPageDialogViewModel_Closing(object sender, ClosingEventArgs e)
        {
            // Closing is cancelled only when a page model exists and its Closing returns false.
            // Example: OK pressed and Closing(true) returns false keeps the dialog open; a null
            // model lets it close.
            e.Cancel = this.MultiPageViewModel?.Closing(e.IsAccepted) == false;
        }

        public MultiPageDialogViewModel()
        {
            this.OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            this.CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            Closing += MultiPageDialogViewModel_Closing;
        }

        protected void RegisterApplyCommand()
        {
            // Until a derived view model calls this, ApplyCommand is null.
            this.ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
        }

        protected virtual void ExecuteOkCommand()
        {
            if (Apply())
                Close(true);
        }

        protected virtual bool CanExecuteApplyCommand()
        {
            return IsChanged;
        }

        protected virtual bool Apply()
        {
            // State is refreshed first so IsChanged reflects the latest page edits before anything
            // else is decided.
            UpdateState();
            if (!IsChanged)
                return true;
            if (!Validate())
            {
                RaiseValidationError();
                return false;
            }
            // A refused save stops here with false, so OK does not close and nothing is saved.
            if(!MultiPageViewModel.RequestSave())
                return false;
            MultiPageViewModel.Save();
            // The page model's Apply result is what OK uses to decide whether to close.
            return MultiPageViewModel.Apply();
        }

        public override void RaiseValidationError()
        {
            base.RaiseValidationError();
            MultiPageViewModel?.RaiseValidationError();
        }

        protected virtual void ExecuteApplyCommand()
        {
            // Only a successful Apply reloads the pages; on failure the edits stay as they are.
            if(Apply())
                MultiPageViewModel?.Load();
        }

        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }

        protected virtual void ExecuteCancelCommand()
        {
            // The page model is cancelled before the dialog closes unaccepted.
            MultiPageViewModel?.Cancel();
            Close(false);
        }

        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }
    }
}
