// Stand-in for DevExpress XtraRichEdit SimpleView: the simple view of a rich edit control (padding and background colour applied to its text box).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public class SimpleView : RichEditView
    {
        private Padding _padding;
        private Color _backColor = Color.Empty;

        public SimpleView(RichEditControl control) : base(control)
        {
        }

        public Padding Padding
        {
            get => _padding;
            set
            {
                _padding = value;
                Control.ApplyViewSettings();
            }
        }

        public Color BackColor
        {
            get => _backColor;
            set
            {
                _backColor = value;
                Control.ApplyViewSettings();
            }
        }
    }
}
