// Stand-in for DevExpress XtraTreeList TreeListOptionsNavigation: keyboard navigation settings of a tree list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsNavigation
    {
        public bool AutoMoveRowFocus { get; set; }

        public bool UseTabKey { get; set; }

        public bool EnterMovesNextColumn { get; set; }
    }
}
