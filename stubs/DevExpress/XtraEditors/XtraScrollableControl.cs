// Stand-in for DevExpress XtraEditors XtraScrollableControl: a WinForms ScrollableControl (auto-scroll) carrying a look-and-feel and an appearance.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            AutoScroll = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Appearance.Changed += (s, e) =>
            {
                if (Appearance.Options.UseBackColor)
                {
                    BackColor = Appearance.BackColor;
                }
            };
        }

        public UserLookAndFeel LookAndFeel { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;

        /// <summary>
        /// FireScrollEventOnMouseWheel and AllowTouchScroll are only stored in this stub, while in
        /// DevExpress they make the mouse wheel raise Scroll and allow scrolling by touch.
        /// </summary>
        public bool FireScrollEventOnMouseWheel { get; set; }

        public bool AllowTouchScroll { get; set; }

        public new Point AutoScrollPosition
        {
            get => base.AutoScrollPosition;
            set => base.AutoScrollPosition = value;
        }

        protected override Point ScrollToControl(Control activeControl) => AlwaysScrollActiveControlIntoView ? base.ScrollToControl(activeControl) : DisplayRectangle.Location;
    }
}
