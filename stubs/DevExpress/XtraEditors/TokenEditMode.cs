// Stand-in for DevExpress XtraEditors TokenEditMode: whether a token editor accepts typed tokens or only listed ones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum TokenEditMode
    {
        Default,
        TokenList,
        Manual
    }
}
