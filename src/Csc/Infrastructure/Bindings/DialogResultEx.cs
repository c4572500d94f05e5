using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The answer of a message box, and whether it was given by a remembered choice instead of
    /// the user; it compares as its DialogResult.
    /// </summary>
    public class DialogResultEx
    {
        public DialogResultEx(DialogResult dialogResult, bool isRemembered)
        {
            DialogResult = dialogResult;
            IsRemembered = isRemembered;
        }

        public DialogResult DialogResult { get; }

        public bool IsRemembered { get; }

        public static implicit operator DialogResult(DialogResultEx result)
        {
            return result?.DialogResult ?? DialogResult.None;
        }
    }
}
