using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// The keyboard shortcuts of a grid view: Ctrl+A selects every row where several rows may be
    /// selected.
    /// </summary>
    public class GridViewShortKeyHandler
    {
        private readonly GridView _gridView;

        public GridViewShortKeyHandler(GridView gridView)
        {
            _gridView = gridView ?? throw new ArgumentNullException(nameof(gridView));
            _gridView.KeyDown += GridView_KeyDown;
        }

        private void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control && _gridView.OptionsSelection.MultiSelect)
            {
                _gridView.SelectAll();
                e.Handled = true;
            }
        }
    }
}
