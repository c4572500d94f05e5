// Stand-in for DevExpress Utils.Menu MenuViewType: how a popup menu is shown.

namespace DevExpress.Utils.Menu
{
    public enum MenuViewType
    {
        Menu,
        Toolbar,
        RibbonMiniToolbar
    }
}
