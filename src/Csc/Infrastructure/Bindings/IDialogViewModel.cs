using System;
using System.Drawing;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The view model of a dialog. Close asks the dialog to close (Closing may cancel it);
    /// RequestClose tells the form showing the dialog to close with the given acceptance.
    /// </summary>
    public interface IDialogViewModel
    {
        string Caption { get; }

        Bitmap IconBitmap { get; }

        bool CanClose { get; }

        bool? IsAccepted { get; }

        ViewDialogResult Result { get; }

        event EventHandler<ClosingEventArgs> Closing;

        event EventHandler<ClosingEventArgs> RequestClose;

        void Close(bool accepted);

        /// <summary>
        /// Called by the form when the user closes it (title bar or Escape); false keeps it open.
        /// </summary>
        bool OnClosingByUser(bool accepted);
    }
}
