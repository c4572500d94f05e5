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
        [DefaultValue(false)]
        public bool AllowRestoreSelectionAndFocusedRow { get; set; }

        /// <summary>
        /// Whether the grid handles <paramref name="e"/>: Ctrl+A selects all rows of a
        /// multi-select view.
        /// </summary>
        public bool CanPerformKeyDown(KeyEventArgs e)
        {
            return e != null && e.Control && e.KeyCode == Keys.A && MainView is CscGridView view && view.OptionsSelection.MultiSelect;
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
