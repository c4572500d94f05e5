// Stand-in for DevExpress XtraGrid.Views.Grid ScrollVisibility: when a grid view shows a scroll bar.

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum ScrollVisibility
    {
        Auto,
        Always,
        Never
    }
}
