// Stand-in for DevExpress XtraGrid.Views.Grid PopupMenuShowingEventArgs: a context menu about to open in a grid view; a handler fills or replaces Menu, or clears Allow.
using System;
using System.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, DXPopupMenu menu, GridHitInfo hitInfo, Point point)
        {
            MenuType = menuType;
            Menu = menu;
            HitInfo = hitInfo;
            Point = point;
        }

        public GridMenuType MenuType { get; }

        public DXPopupMenu Menu { get; set; }

        public GridHitInfo HitInfo { get; }

        public Point Point { get; }

        public bool Allow { get; set; } = true;
    }
}
