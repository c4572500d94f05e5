// Stand-in for DevExpress XtraGrid.Views.Grid GridOptionsMenu: which built-in menus a grid view offers.

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;

        public bool EnableFooterMenu { get; set; } = true;

        public bool EnableGroupPanelMenu { get; set; } = true;

        public bool ShowAutoFilterRowItem { get; set; } = true;

        public bool ShowSplitItem { get; set; } = true;

        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }
}
