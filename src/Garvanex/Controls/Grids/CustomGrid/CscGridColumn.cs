using DevExpress.XtraGrid.Columns;

namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>
    /// Column of a console grid.
    /// </summary>
    public class CscGridColumn : GridColumn
    {
    }
}
