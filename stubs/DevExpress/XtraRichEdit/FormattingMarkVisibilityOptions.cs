// Stand-in for DevExpress XtraRichEdit FormattingMarkVisibilityOptions: which formatting marks a rich edit control shows; settings only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public class FormattingMarkVisibilityOptions
    {
        public RichEditFormattingMarkVisibility HiddenText { get; set; }

        public RichEditFormattingMarkVisibility ParagraphMark { get; set; }

        public RichEditFormattingMarkVisibility Separator { get; set; }

        public RichEditFormattingMarkVisibility TabCharacter { get; set; }

        public RichEditFormattingMarkVisibility Space { get; set; }
    }
}
