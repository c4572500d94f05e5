// Stand-in for DevExpress XtraGrid ColumnSortMode: whether a column sorts by value, display text or a custom comparison.

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }
}
