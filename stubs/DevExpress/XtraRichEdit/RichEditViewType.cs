// Stand-in for DevExpress XtraRichEdit RichEditViewType: the layout view of a rich edit control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType
    {
        Simple,
        Draft,
        PrintLayout
    }
}
