/*
 * Hosts an IApplyChanges view model in a dialog with OK, Cancel and Apply commands. The dialog
 * subscribes to the model's StateChanged and updates itself on each change. Apply is enabled only
 * while the model reports changes, and OK applies them before closing.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public class WrappedDialogViewModel<T> : DialogViewModel
        where T : ChangeableViewModel, IApplyChanges
    {
        public WrappedDialogViewModel(T viewModel)
        {
            ViewModel = viewModel;
            // Each state change of the wrapped model runs this dialog's Update, so Apply's
            // availability can follow IsChanged.
            ViewModel.StateChanged += ViewModelStateChanged;

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
        }

        [NotifyPropertyChanged(false)]
        public ICommand ApplyCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public ICommand CancelCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public ICommand OkCommand { get; private set; }

        public T ViewModel { get; private set; }

        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }

        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        protected void ExecuteOkCommand()
        {
            ViewModel.Update();

            // OK closes with true only after a successful apply. A failed apply keeps the dialog
            // open, and an unchanged model closes with false.
            if (ViewModel.IsChanged)
            {
                if (!ViewModel.ApplyChanges())
                    return;

                Close(true);
            }
            else
                Close(false);
        }

        private bool CanExecuteApplyCommand()
        {
            return ViewModel.IsChanged;
        }

        private void ExecuteApplyCommand()
        {
            // Applies without closing the dialog; the return value is ignored.
            ViewModel.ApplyChanges();
        }

        private void ViewModelStateChanged(object sender, EventArgs e)
        {
            Update();
        }
    }
}
