// Stand-in for DevExpress XtraTreeList FilterMode: how filtering treats the parents and children of matching nodes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public enum FilterMode
    {
        Default,
        Standard,
        Smart,
        Extended,
        ParentBranch,
        EntireBranch,
        Matches
    }
}
