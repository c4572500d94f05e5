// Stand-in for DevExpress XtraGrid.Views.Grid GridMenuType: which part of a grid view a context menu is for.

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType
    {
        User,
        Column,
        Group,
        Row,
        Footer,
        Summary
    }
}
