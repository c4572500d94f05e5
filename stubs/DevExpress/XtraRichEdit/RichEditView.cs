// Stand-in for DevExpress XtraRichEdit RichEditView: a view of a rich edit control; knows which text is on screen.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public class RichEditView
    {
        public RichEditView(RichEditControl control)
        {
            Control = control;
        }

        protected internal RichEditControl Control { get; }

        /// <summary>The range of text currently visible.</summary>
        public DocumentRange GetVisiblePagesRange()
        {
            var box = Control.TextBox;
            var start = box.GetCharIndexFromPosition(new Point(1, 1));
            var end = box.GetCharIndexFromPosition(new Point(box.ClientSize.Width - 1, box.ClientSize.Height - 1));
            return new DocumentRange(new DocumentPosition(start), new DocumentPosition(Math.Max(start, end + 1)));
        }
    }
}
