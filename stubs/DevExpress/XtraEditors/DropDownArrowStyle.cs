// Stand-in for DevExpress XtraEditors DropDownArrowStyle: whether a drop-down button shows its arrow.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum DropDownArrowStyle
    {
        Default,
        Show,
        Hide,
        SplitButton
    }
}
