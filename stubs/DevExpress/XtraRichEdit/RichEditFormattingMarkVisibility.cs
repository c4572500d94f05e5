// Stand-in for DevExpress XtraRichEdit RichEditFormattingMarkVisibility: whether a kind of formatting mark is shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditFormattingMarkVisibility
    {
        Auto,
        Visible,
        Hidden
    }
}
