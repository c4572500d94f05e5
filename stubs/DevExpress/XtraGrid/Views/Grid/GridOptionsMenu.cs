// Stand-in for DevExpress XtraGrid.Views.Grid GridOptionsMenu: which built-in menus a grid view offers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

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
