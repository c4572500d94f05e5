// Stand-in for DevExpress XtraEditors TokenEditDropDownShowMode: how a token editor shows its list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum TokenEditDropDownShowMode
    {
        Default,
        Regular,
        Outlook
    }
}
