using System;
using System.Drawing;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The view model of a dialog: Close(accepted) raises Closing, and unless a handler cancels it,
    /// records the result and raises RequestClose, on which the form shown by DialogUtils closes.
    /// </summary>
    public class DialogViewModel : ChangeableViewModel, IDialogViewModel
    {
        private string _caption;

        public DialogViewModel()
        {
            CanClose = true;
        }

        public event EventHandler<ClosingEventArgs> Closing;

        public event EventHandler<ClosingEventArgs> RequestClose;

        /// <summary>
        /// Raised when the form showing the dialog is first shown.
        /// </summary>
        public event EventHandler Shown;

        /// <summary>
        /// Raised after the form showing the dialog closed.
        /// </summary>
        public event EventHandler<ClosedEventArgs> Closed;

        /// <summary>
        /// Whether the result the Cancel button gives is kept as the dialog's result; read by the
        /// views that offer the button.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool KeepCancelButtonResult { get; set; }

        [NotifyPropertyChanged(false)]
        public string Caption
        {
            get => _caption;
            set => SetField(ref _caption, value);
        }

        [NotifyPropertyChanged(false)]
        public virtual Bitmap IconBitmap { get; set; }

        /// <summary>
        /// Whether the user may close the dialog from its title bar or with Escape.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool CanClose { get; set; }

        /// <summary>
        /// Enter accepts the dialog (runs Close(true)) when true.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool AutoAccept { get; set; }

        /// <summary>
        /// Escape cancels the dialog (runs Close(false)) when true.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool AutoCancel { get; set; }

        /// <summary>
        /// Null while the dialog is open, then whether it was accepted.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool? IsAccepted { get; private set; }

        [NotifyPropertyChanged(false)]
        public ViewDialogResult Result { get; set; } = new ViewDialogResult(false);

        /// <summary>
        /// Closes the dialog unless a Closing handler cancels; true when it closes.
        /// </summary>
        public bool Close(bool accepted)
        {
            var args = new ClosingEventArgs(accepted);
            Closing?.Invoke(this, args);
            if (args.Cancel)
            {
                return false;
            }

            IsAccepted = accepted;
            if (Result == null)
            {
                Result = new ViewDialogResult(accepted);
            }
            else
            {
                Result.IsAccepted = accepted;
            }

            OnRequestClose(args);
            RequestClose?.Invoke(this, args);
            return true;
        }

        public void Close()
        {
            Close(false);
        }

        void IDialogViewModel.Close(bool accepted)
        {
            Close(accepted);
        }

        public bool OnClosingByUser(bool accepted)
        {
            if (IsAccepted.HasValue)
            {
                return true;
            }

            return CanClose && Close(accepted);
        }

        /// <summary>
        /// Raises Shown: the form showing the dialog is on the screen.
        /// </summary>
        internal void OnShown()
        {
            Shown?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises Closed: the form showing the dialog has closed, accepted or not.
        /// </summary>
        internal void OnClosed(bool accepted)
        {
            Closed?.Invoke(this, new ClosedEventArgs(accepted));
        }

        /// <summary>
        /// Runs when the dialog is closing, before the form is told.
        /// </summary>
        protected virtual void OnRequestClose(ClosingEventArgs e)
        {
        }
    }
}
