// Stand-in for DevExpress XtraTreeList NodeChangeTypeEnum: what changed on a node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public enum NodeChangeTypeEnum
    {
        Add,
        Remove,
        Expanded,
        Collapsed,
        CheckedState,
        HasChildren,
        ImageIndex,
        SelectImageIndex,
        StateImageIndex,
        Tag,
        Visible,
        User1,
        User2,
        User3
    }
}
