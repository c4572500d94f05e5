// Stand-in for DevExpress XtraNavBar NavBarDragDrop: which links may be dragged in a nav bar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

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
