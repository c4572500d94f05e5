// Stand-in for DevExpress XtraEditors.Controls DetailLevel: whether a combo editor shows its full text box or only its button.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum DetailLevel
    {
        Full,
        Minimum
    }
}
