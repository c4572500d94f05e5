// Stand-in for DevExpress XtraEditors PanelControl: a WinForms panel with an appearance, a DX border style and an optional content image.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle;
        private Image _contentImage;

        public PanelControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public UserLookAndFeel LookAndFeel { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                Invalidate();
            }
        }

        public Image ContentImage
        {
            get => _contentImage;
            set
            {
                _contentImage = value;
                Invalidate();
            }
        }

        public ContentAlignment ContentImageAlignment { get; set; } = ContentAlignment.MiddleCenter;

        /// <summary>
        /// AllowTouchScroll and FireScrollEventOnMouseWheel are only stored in this stub, and
        /// nothing here reads them.
        /// </summary>
        public bool AllowTouchScroll { get; set; }

        public bool FireScrollEventOnMouseWheel { get; set; }

        public void BeginInit() => SuspendLayout();

        public void EndInit() => ResumeLayout(true);

        protected virtual void ApplyAppearance()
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
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_contentImage != null)
            {
                e.Graphics.DrawImage(_contentImage, AlignImage(_contentImage.Size));
            }
            // Every border style except NoBorder draws the same one-pixel rectangle here, while
            // DevExpress draws each border style differently.
            if (_borderStyle != BorderStyles.NoBorder)
            {
                var color = Appearance.Options.UseBorderColor ? Appearance.BorderColor : SystemColors.ControlDark;
                using (var pen = new Pen(color))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        private Rectangle AlignImage(Size size)
        {
            var x = 0;
            var y = 0;
            var alignment = ContentImageAlignment;
            if (alignment == ContentAlignment.TopCenter || alignment == ContentAlignment.MiddleCenter || alignment == ContentAlignment.BottomCenter)
            {
                x = (Width - size.Width) / 2;
            }
            else if (alignment == ContentAlignment.TopRight || alignment == ContentAlignment.MiddleRight || alignment == ContentAlignment.BottomRight)
            {
                x = Width - size.Width;
            }
            if (alignment == ContentAlignment.MiddleLeft || alignment == ContentAlignment.MiddleCenter || alignment == ContentAlignment.MiddleRight)
            {
                y = (Height - size.Height) / 2;
            }
            else if (alignment == ContentAlignment.BottomLeft || alignment == ContentAlignment.BottomCenter || alignment == ContentAlignment.BottomRight)
            {
                y = Height - size.Height;
            }
            return new Rectangle(new Point(x, y), size);
        }
    }
}
