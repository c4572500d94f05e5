using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// How DialogUtils shows a view: the form takes the view's size (snapToViewFormSize), where it
    /// starts and its window state. formBehavior, when given, is called with the form before it is
    /// shown.
    /// </summary>
    public class DialogOptions
    {
        public DialogOptions(bool snapToViewFormSize = true, FormStartPosition startPosition = FormStartPosition.CenterParent,
            FormWindowState wState = FormWindowState.Normal, System.Action<Form> formBehavior = null)
        {
            SnapToViewFormSize = snapToViewFormSize;
            StartPosition = startPosition;
            WindowState = wState;
            FormBehavior = formBehavior;
        }

        public bool SnapToViewFormSize { get; }

        public FormStartPosition StartPosition { get; }

        public FormWindowState WindowState { get; }

        public System.Action<Form> FormBehavior { get; }

        /// <summary>
        /// Called with the dialog's form just before it is shown.
        /// </summary>
        public System.Action<DialogUtils.DialogShowingEventArgs> OnDialogShowing { get; set; }

        /// <summary>
        /// A new set of the default options.
        /// </summary>
        public static DialogOptions Default => new DialogOptions();

        public DialogOptions Clone()
        {
            return new DialogOptions(SnapToViewFormSize, StartPosition, WindowState, FormBehavior) { OnDialogShowing = OnDialogShowing };
        }
    }
}
