// Stand-in for DevExpress XtraEditors SplitterControl: a WinForms Splitter carrying a look-and-feel.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class SplitterControl : Splitter
    {
        public SplitterControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
        }

        public UserLookAndFeel LookAndFeel { get; }

        public bool ShowSplitGlyph { get; set; }
    }
}
