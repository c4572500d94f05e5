using Garvanex.Controls.UserControls;

namespace Csc.Views
{
    public static class ViewHeaderControlModeExtensions
    {
        /// <summary>
        /// The header mode to use for a view also when it is shown in a dialog. A
        /// <see cref="ViewWrapper"/> shows its header the same way on a page and in a dialog, so the
        /// mode serves both as it is.
        /// </summary>
        public static CscViewHeaderControl.ViewHeaderControlMode AlsoForDialogs(this CscViewHeaderControl.ViewHeaderControlMode mode)
        {
            return mode;
        }
    }
}
