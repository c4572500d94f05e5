// Stand-in for DevExpress XtraEditors FormBorderEffect: the border effect of a skinned form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect
    {
        Default,
        None,
        Shadow,
        Glow
    }
}
