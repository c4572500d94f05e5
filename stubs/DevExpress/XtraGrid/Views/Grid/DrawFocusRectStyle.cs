// Stand-in for DevExpress XtraGrid.Views.Grid DrawFocusRectStyle: how a grid view outlines the focused row or cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle
    {
        None,
        RowFocus,
        CellFocus,
        RowFullFocus
    }
}
