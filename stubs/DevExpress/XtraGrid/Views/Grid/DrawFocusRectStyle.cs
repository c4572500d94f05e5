// Stand-in for DevExpress XtraGrid.Views.Grid DrawFocusRectStyle: how a grid view outlines the focused row or cell.

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle
    {
        None,
        RowFocus,
        CellFocus,
        RowFullFocus
    }
}
