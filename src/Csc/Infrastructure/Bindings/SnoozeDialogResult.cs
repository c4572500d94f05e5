using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The outcome of a message that may be snoozed: whether it was shown (not hidden by an
    /// earlier snooze) and the answer.
    /// </summary>
    public class SnoozeDialogResult
    {
        public SnoozeDialogResult(bool shown, DialogResult dialogResult)
        {
            Shown = shown;
            DialogResult = dialogResult;
        }

        public bool Shown { get; }

        public DialogResult DialogResult { get; }
    }
}
