// Stand-in for DevExpress XtraGrid.Columns FixedStyle: whether a column is anchored to a side of the view.

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle
    {
        None,
        Left,
        Right
    }
}
