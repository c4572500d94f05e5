// Stand-in for DevExpress XtraEditors TokenEditTokenPopupateMode: when typed text becomes tokens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum TokenEditTokenPopupateMode
    {
        Default,
        Auto,
        AsYouType,
        Manual
    }
}
