// Stand-in for DevExpress XtraNavBar NavBarViewKind: the paint style of a nav bar.

namespace DevExpress.XtraNavBar
{
    public enum NavBarViewKind
    {
        Default,
        ExplorerBar,
        SideBar,
        NavigationPane
    }
}
