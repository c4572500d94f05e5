// Stand-in for DevExpress XtraEditors VScrollBar: a WinForms vertical scroll bar carrying a look-and-feel.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
    }
}
