// Stand-in for DevExpress XtraEditors XtraUserControl: a WinForms UserControl carrying a look-and-feel and an appearance.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            // This LookAndFeel paints nothing here, while in DevExpress the control takes its
            // background from the skin.
            LookAndFeel = new UserLookAndFeel(this);
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Options.UseBackColor)
                {
                    BackColor = Appearance.BackColor;
                }
                if (Appearance.Options.UseForeColor)
                {
                    ForeColor = Appearance.ForeColor;
                }
                if (Appearance.Options.UseFont)
                {
                    Font = Appearance.Font;
                }
            };
        }

        public UserLookAndFeel LookAndFeel { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public ToolTipController ToolTipController { get; set; }
    }
}
