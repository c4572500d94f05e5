// Stand-in for DevExpress XtraNavBar NavPaneState: whether a navigation pane is expanded or collapsed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum NavPaneState
    {
        Expanded,
        Collapsed
    }
}
