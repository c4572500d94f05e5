namespace Garvanex.Shell.Views.Common.Login
{
   using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;

    using System;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// View model used to select a cloud token dialog.
    /// </summary>
    public sealed class CloudTokenSelectorViewModel : Csc.Infrastructure.Bindings.DialogViewModel
    {
        #region Fields

        /// <summary>
        /// Field for <see cref="TokenText"/>
        /// </summary>
        private string _tokenText;

        /// <summary>
        /// Only the Cancel command cancels this source. Each parse links to it, so cancelling the
        /// dialog also cancels a check that is still running.
        /// </summary>
        private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private CancellationTokenSource _parseCancellationTokenSource = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CloudTokenSelectorViewModel"/> class
        /// </summary>
        public CloudTokenSelectorViewModel()
        {
            this.Caption = Garvanex.Shell.Properties.Resources.CloudTokenSelectorViewModel_Add_cloud_server_token;
            this.IconBitmap = Images.icon_16_cloud;
            this.CancelCommand = new HardCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the token text
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string TokenText
        {
            get
            {
                return _tokenText;
            }
            set
            {
                // Setting the same text again does nothing, so it does not start another
                // validation.
                if (PropertyChangedNotifier.SetField(ref _tokenText, value))
                {
                    this.Update();

                    // Every real edit starts a check. A valid token closes the dialog with a true
                    // result.
                    this.ParseToken(this.TokenText);
                }
            }
        }

        /// <summary>
        /// The check runs on a worker thread and is awaited, so the setter returns before it ends.
        /// </summary>
        private async void ParseToken(string token)
        {
            // Edits made during a check are dropped, not queued.
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;

            try
            {
                _parseCancellationTokenSource?.Cancel();

                // This is linked to the dialog-wide source, so the Cancel command cancels it as
                // well.
                using (var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(_cancellationTokenSource.Token))
                {
                    _parseCancellationTokenSource = cancellationTokenSource;

                    try
                    {
                        var cancellationToken = cancellationTokenSource.Token;

                        var validated = await Task.Run(() => CloudConnectorClient.Client.ValidateToken(token), cancellationToken);

                        cancellationToken.ThrowIfCancellationRequested();

                        if (!validated)
                        {
                            // An invalid token leaves the dialog open, and the user can keep
                            // editing.
                            return;
                        }

                        // Token is set before Close, so a caller that reads it after a true result
                        // gets the accepted text.
                        this.Token = token;
                        
                        Close(true);
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }
                    finally
                    {
                        // The field is cleared only if it still points at this call's source. A
                        // newer call may have replaced it.
                        if (_parseCancellationTokenSource == cancellationTokenSource)
                        {
                            _parseCancellationTokenSource = null;
                        }
                    }
                }
            }
            finally
            {
                // This runs on every exit path, including return, cancel and close, so the editors
                // always re-enable.
                IsBusy = false;
                Update();
            }
        }

        /// <summary>
        /// Stays null unless a token passed validation.
        /// </summary>
        public string Token { get; set; }

        

        /// <summary>
        /// Gets the IsBusy
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsBusy { get; private set; }       

        /// <summary>
        /// Gets the <see cref="ICommand"/> for clicking the cancel button.
        /// </summary>
        public ICommand CancelCommand { get; }

        #endregion

        #region Private Commands

        /// <summary>
        /// Determines if the <see cref="CancelCommand"/> can be executed.
        /// </summary>
        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        /// <summary>
        /// Executes the <see cref="CancelCommand"/>.
        /// </summary>
        private void ExecuteCancelCommand()
        {
            // The running check is cancelled before closing, so it cannot close the dialog again
            // with a true result.
            _cancellationTokenSource.Cancel();

            this.Close(false);
        }

        #endregion
    }
}
