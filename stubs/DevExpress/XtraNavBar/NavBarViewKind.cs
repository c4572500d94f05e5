// Stand-in for DevExpress XtraNavBar NavBarViewKind: the paint style of a nav bar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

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
