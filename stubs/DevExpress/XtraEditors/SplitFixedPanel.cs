// Stand-in for DevExpress XtraEditors SplitFixedPanel: which split panel keeps its size when the container resizes.

namespace DevExpress.XtraEditors
{
    public enum SplitFixedPanel
    {
        None,
        Panel1,
        Panel2
    }
}
