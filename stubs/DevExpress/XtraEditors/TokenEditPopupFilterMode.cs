// Stand-in for DevExpress XtraEditors TokenEditPopupFilterMode: how a token editor's list filters on typed text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum TokenEditPopupFilterMode
    {
        Default,
        StartWith,
        StartsWith,
        Contains
    }
}
