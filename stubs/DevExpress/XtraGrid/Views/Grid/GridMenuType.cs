// Stand-in for DevExpress XtraGrid.Views.Grid GridMenuType: which part of a grid view a context menu is for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMenuType
    {
        User,
        Column,
        Group,
        Row,
        Footer,
        Summary
    }
}
