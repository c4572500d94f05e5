// Stand-in for DevExpress Utils ToolTipController: shows tooltips for controls through a WinForms ToolTip, with its delays and settings.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container) : this()
        {
            container?.Add(this);
        }

        public static ToolTipController DefaultController { get; } = new ToolTipController();

        public int InitialDelay
        {
            get => _toolTip.InitialDelay;
            set => _toolTip.InitialDelay = value;
        }

        public int AutoPopDelay
        {
            get => _toolTip.AutoPopDelay;
            set => _toolTip.AutoPopDelay = value;
        }

        public int ReshowDelay
        {
            get => _toolTip.ReshowDelay;
            set => _toolTip.ReshowDelay = value;
        }

        public bool Active
        {
            get => _toolTip.Active;
            set => _toolTip.Active = value;
        }

        /// <summary>
        /// AllowHtmlText, ShowBeak, Rounded, ToolTipType and both appearances are stored but never
        /// read in this stub, so tooltips always look like plain WinForms ones.
        /// </summary>
        public bool AllowHtmlText { get; set; }

        public bool ShowBeak { get; set; }

        public bool Rounded { get; set; }

        public ToolTipType ToolTipType { get; set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();

        public void SetToolTip(Control control, string text) => _toolTip.SetToolTip(control, text);

        public string GetToolTip(Control control) => _toolTip.GetToolTip(control);

        /// <summary>
        /// Only the Text of the super tooltip is shown, as a plain tooltip, unlike DevExpress,
        /// which shows the whole SuperToolTip.
        /// </summary>
        public void SetSuperTip(Control control, SuperToolTip superTip) => _toolTip.SetToolTip(control, superTip?.Text);

        public void ShowHint(string text, Control control, Point location) => _toolTip.Show(text, control, location, AutoPopDelay);

        /// <summary>
        /// RemoveAll also drops every tooltip given through SetToolTip or SetSuperTip, unlike
        /// DevExpress HideHint, which only hides the hint being shown.
        /// </summary>
        public void HideHint() => _toolTip.RemoveAll();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
