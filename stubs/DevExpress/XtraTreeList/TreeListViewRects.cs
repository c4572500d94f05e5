// Stand-in for DevExpress XtraTreeList TreeListViewRects: where a tree list draws its rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public class TreeListViewRects
    {
        public TreeListViewRects(Rectangle rows)
        {
            Rows = rows;
        }

        public Rectangle Rows { get; }
    }
}
