// Stand-in for DevExpress XtraEditors HScrollBar: a WinForms horizontal scroll bar carrying a look-and-feel.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
    }
}
