namespace Csc.Views
{
    /// <summary>
    /// The console's message box.
    /// </summary>
    public class CscMessageBoxViewModel
    {
        /// <summary>
        /// How a message box shows: the alignment of its text, or a kind of box (a box the user
        /// may hide for good, one for support information, the system style).
        /// </summary>
        public enum MessageBoxMode
        {
            None,
            LeftTextAlignment,
            RightTextAlignment,
            Snoozable,
            SupportMode,
            VistaDialog
        }
    }
}
