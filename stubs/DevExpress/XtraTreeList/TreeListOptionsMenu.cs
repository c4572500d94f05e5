// Stand-in for DevExpress XtraTreeList TreeListOptionsMenu: which built-in menus a tree list offers.

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;

        public bool EnableFooterMenu { get; set; } = true;

        public bool EnableNodeMenu { get; set; } = true;

        public bool ShowAutoFilterRowItem { get; set; } = true;

        public bool ShowExpandCollapseItems { get; set; } = true;
    }
}
