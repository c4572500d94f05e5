// Stand-in for DevExpress XtraTreeList TreeListOptionsFind: find panel settings of a tree list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;

        public bool AlwaysVisible { get; set; }

        public int FindDelay { get; set; } = 1000;
    }
}
