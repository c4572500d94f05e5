// Stand-in for DevExpress XtraNavBar.ViewInfo SkinNavigationPaneViewInfoRegistrator: the skinned navigation pane view of a nav bar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class SkinNavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public override string ViewName => "SkinNavigationPane";
    }
}
