// Stand-in for DevExpress XtraTreeList PopupMenuShowingEventArgs: a context menu about to open in a tree list; a handler adds items to Menu or clears Allow.
using System;
using System.Drawing;
using DevExpress.XtraTreeList.Menu;

namespace DevExpress.XtraTreeList
{
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(TreeListMenu menu, TreeListHitInfo hitInfo, Point point)
        {
            Menu = menu;
            HitInfo = hitInfo;
            Point = point;
        }

        public TreeListMenu Menu { get; set; }

        public TreeListHitInfo HitInfo { get; }

        public Point Point { get; }

        public bool Allow { get; set; } = true;
    }
}
