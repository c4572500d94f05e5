// Stand-in for DevExpress XtraEditors XtraForm: a WinForms Form carrying a look-and-feel, an appearance and form skin settings.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Options.UseBackColor)
                {
                    BackColor = Appearance.BackColor;
                }
                if (Appearance.Options.UseFont)
                {
                    Font = Appearance.Font;
                }
            };
        }

        public UserLookAndFeel LookAndFeel { get; }

        /// <summary>
        /// A modal dialog disables the other forms while it shows; when it closes, Windows activates its owner again and
        /// the owner focuses its last focused control. Mono asks a window manager for that activation, so without one no
        /// control had the focus: the form focuses its last focused control itself when it is enabled again.
        /// </summary>
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled && Visible && ActiveControl != null && !ActiveControl.ContainsFocus)
            {
                ActiveControl.Focus();
            }
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public DefaultBoolean AllowFormSkin { get; set; }

        public bool AllowMdiBar { get; set; }

        public bool ShowMdiChildCaptionInParentTitle { get; set; }

        public FormBorderEffect FormBorderEffect { get; set; }

        public bool EnableAcrylicAccent { get; set; }
    }
}
