// Stand-in for DevExpress XtraTreeList TreeListOptionsFilter: filtering settings of a tree list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsFilter
    {
        public FilterMode FilterMode { get; set; }

        public bool AllowFilterEditor { get; set; } = true;

        public bool ShowAllValuesInCheckedFilterPopup { get; set; } = true;

        public bool AllowColumnMRUFilterList { get; set; } = true;

        public bool AllowMRUFilterList { get; set; } = true;
    }
}
