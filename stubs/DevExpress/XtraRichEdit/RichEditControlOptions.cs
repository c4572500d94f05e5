// Stand-in for DevExpress XtraRichEdit RichEditControlOptions: the options of a rich edit control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public class RichEditControlOptions
    {
        public FormattingMarkVisibilityOptions FormattingMarkVisibility { get; } = new FormattingMarkVisibilityOptions();
    }
}
