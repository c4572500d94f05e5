using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>
    /// Grid of the console's tables. Offers its main view's keyboard commands to the view that
    /// hosts it (<see cref="CanPerformKeyDown"/>, <see cref="PerformKeyDown"/>).
    /// </summary>
    public class CscGridControl : GridControl
    {
        /// <summary>
        /// Whether the focused row and the selection are restored after the data source changes.
        /// </summary>
        [DefaultValue(DevExpress.Utils.DefaultBoolean.Default)]
        public DevExpress.Utils.DefaultBoolean AllowRestoreSelectionAndFocusedRow { get; set; }

        /// <summary>
        /// Whether the grid handles <paramref name="e"/>: Ctrl+A selects all rows of a
        /// multi-select view.
        /// </summary>
        public bool CanPerformKeyDown(KeyEventArgs e)
        {
            return e != null && e.Control && e.KeyCode == Keys.A && MainView is CscGridView view && view.OptionsSelection.MultiSelect && !view.IsSelectionRestricted;
        }

        /// <summary>
        /// Runs <paramref name="action"/> on the grid's thread (at once when called there), and
        /// not at all once the grid is disposed.
        /// </summary>
        public void SafeInvoke(Action action)
        {
            if (IsDisposed || action == null)
                return;
            if (InvokeRequired)
                BeginInvoke(new Action(() =>
                {
                    if (!IsDisposed)
                        action();
                }));
            else
                action();
        }

        public void PerformKeyDown(KeyEventArgs e)
        {
            if (!CanPerformKeyDown(e))
                return;
            ((CscGridView)MainView).SelectAll();
            e.Handled = true;
        }
    }
}
