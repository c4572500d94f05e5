// Stand-in for DevExpress XtraTreeList DrawFocusRectStyle: how a tree list outlines the focused node or cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public enum DrawFocusRectStyle
    {
        None,
        RowFocus,
        CellFocus,
        RowFullFocus
    }
}
