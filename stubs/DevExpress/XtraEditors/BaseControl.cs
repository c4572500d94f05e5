// Stand-in for DevExpress XtraEditors BaseControl: the base of DX controls on WinForms Control; carries look-and-feel and tooltip settings.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class BaseControl : DevExpress.Utils.Controls.ControlBase
    {
        private static readonly ToolTip SharedToolTip = new ToolTip();
        private string _toolTip = string.Empty;

        public BaseControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
        }

        public UserLookAndFeel LookAndFeel { get; }

        public string ToolTip
        {
            get => _toolTip;
            set
            {
                _toolTip = value ?? string.Empty;
                (ToolTipController ?? DevExpress.Utils.ToolTipController.DefaultController).SetToolTip(this, _toolTip);
            }
        }

        public string ToolTipTitle { get; set; }

        public SuperToolTip SuperTip { get; set; }

        public ToolTipController ToolTipController { get; set; }

        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

        public object StyleController { get; set; }

        public virtual Size CalcBestSize() => GetPreferredSize(Size.Empty);

        /// <summary>The size within MinimumSize and MaximumSize (a zero side of either leaves that side free), as WinForms keeps a preferred size.</summary>
        protected Size ApplySizeConstraints(Size size)
        {
            if (MaximumSize.Width > 0)
            {
                size.Width = System.Math.Min(size.Width, MaximumSize.Width);
            }
            if (MaximumSize.Height > 0)
            {
                size.Height = System.Math.Min(size.Height, MaximumSize.Height);
            }
            return new Size(System.Math.Max(size.Width, MinimumSize.Width), System.Math.Max(size.Height, MinimumSize.Height));
        }
    }
}
