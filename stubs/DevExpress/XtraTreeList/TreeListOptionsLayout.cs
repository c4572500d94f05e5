// Stand-in for DevExpress XtraTreeList TreeListOptionsLayout: settings for saving and restoring a tree list's layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsLayout
    {
        public bool AddNewColumns { get; set; } = true;

        public bool RemoveOldColumns { get; set; } = true;

        public bool StoreAppearance { get; set; }
    }
}
