using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A dialog whose answer may be remembered under its Id and applied instead of showing it
    /// (see <see cref="DialogUtils.DialogShowing"/> and <see cref="DialogUtils.DialogProcessed"/>).
    /// </summary>
    public interface IDefaultDialogResultProvider
    {
        /// <summary>
        /// The name the answer is remembered under; null: never remembered.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Whether the user asked to remember the answer.
        /// </summary>
        bool IsBypass { get; }

        /// <summary>
        /// Whether a remembered answer was applied instead of showing the dialog.
        /// </summary>
        bool IsBypassed { get; }

        DialogResult DialogResult { get; }

        /// <summary>
        /// How long the remembered answer holds; null: for good.
        /// </summary>
        SnoozeInterval SnoozeInterval { get; }

        /// <summary>
        /// Takes a remembered answer instead of asking; false when the dialog cannot take it.
        /// </summary>
        bool Apply(DialogResult dialogResult);
    }
}
