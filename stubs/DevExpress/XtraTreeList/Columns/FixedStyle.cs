// Stand-in for DevExpress XtraTreeList.Columns FixedStyle: whether a tree list column is anchored to a side.

namespace DevExpress.XtraTreeList.Columns
{
    public enum FixedStyle
    {
        None,
        Left,
        Right
    }
}
