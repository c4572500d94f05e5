// Stand-in for DevExpress XtraTreeList DrawFocusRectStyle: how a tree list outlines the focused node or cell.

namespace DevExpress.XtraTreeList
{
    public enum DrawFocusRectStyle
    {
        None,
        RowFocus,
        CellFocus,
        RowFullFocus
    }
}
