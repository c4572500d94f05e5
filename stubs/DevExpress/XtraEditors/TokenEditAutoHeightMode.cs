// Stand-in for DevExpress XtraEditors TokenEditAutoHeightMode: how a token editor grows with its tokens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum TokenEditAutoHeightMode
    {
        Default,
        Expand,
        RestrictedExpand
    }
}
