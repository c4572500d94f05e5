/*
 * A dialog view model for choosing an authentication provider, titled "Sign in" with a key icon.
 * The OK command is enabled only while the chosen provider is not None. OK closes the dialog with
 * true and Cancel closes it with false, so the caller can read the result and then the selected
 * AuthenticationProviderType.
 */
using System.Drawing;
using CloudConnectorAdministration;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.MainView.CloudConnector
{
    public class AuthProviderSelectorDialogViewModel: DialogViewModel
    {
        private AuthenticationProviderType _authenticationProviderType;

        public AuthProviderSelectorDialogViewModel()
        {
            Caption = "Sign in";
            // Each command pairs an execute method with a can-execute check; both are virtual so
            // subclasses can change either.
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
        }

        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }

        public override Bitmap IconBitmap => Images.icon_16_key;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public AuthenticationProviderType AuthenticationProviderType
        {
            get { return _authenticationProviderType; }
            set
            {
                // Update runs only when SetField returns true, so setting the same provider again
                // does nothing more.
                if (SetField(ref _authenticationProviderType, value))
                {
                    Update();
                }
            }
        }


        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        protected virtual bool CanExecuteOkCommand()
        {
            // None means nothing is chosen yet; while it is selected, OK stays disabled.
            return AuthenticationProviderType != AuthenticationProviderType.None;
        }

        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        protected virtual void ExecuteOkCommand()
        {
            Close(true);
        }
    }
}
