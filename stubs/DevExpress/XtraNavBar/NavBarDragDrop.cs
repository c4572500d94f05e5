// Stand-in for DevExpress XtraNavBar NavBarDragDrop: which links may be dragged in a nav bar.
using System;

namespace DevExpress.XtraNavBar
{
    [Flags]
    public enum NavBarDragDrop
    {
        None = 0,
        Default = 1,
        AllowDrag = 2,
        AllowDrop = 4,
        AllowOuterDrop = 8
    }
}
