// Stand-in for DevExpress XtraGrid.Views.Grid ScrollVisibility: when a grid view shows a scroll bar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum ScrollVisibility
    {
        Auto,
        Always,
        Never
    }
}
