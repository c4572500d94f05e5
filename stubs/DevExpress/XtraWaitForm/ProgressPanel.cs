// Stand-in for DevExpress XtraWaitForm ProgressPanel: a "working" panel showing a caption and a description beside an endless progress bar.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraWaitForm
{
    public class ProgressPanel : Control
    {
        private readonly ProgressBar _progressBar;
        private string _caption = "Please Wait";
        private string _description = "Loading ...";

        public ProgressPanel()
        {
            LookAndFeel = new UserLookAndFeel(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            _progressBar = new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 50, Size = new Size(32, 12) };
            Controls.Add(_progressBar);
            AppearanceCaption.Changed += (s, e) => Invalidate();
            AppearanceDescription.Changed += (s, e) => Invalidate();
            Appearance.Changed += (s, e) => Invalidate();
            Size = new Size(246, 66);
        }

        public UserLookAndFeel LookAndFeel { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();

        public string Caption
        {
            get => _caption;
            set { _caption = value ?? string.Empty; Invalidate(); }
        }

        public string Description
        {
            get => _description;
            set { _description = value ?? string.Empty; Invalidate(); }
        }

        public bool ShowCaption { get; set; } = true;

        public bool ShowDescription { get; set; } = true;

        /// <summary>
        /// This stub only stores AutoHeight and AutoWidth and never resizes the panel, whereas
        /// DevExpress sizes the panel to its content when they are set.
        /// </summary>
        public bool AutoHeight { get; set; }

        public bool AutoWidth { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public int AnimationSpeed
        {
            get => _progressBar.MarqueeAnimationSpeed;
            set => _progressBar.MarqueeAnimationSpeed = value;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _progressBar.Location = new Point(Padding.Left + 4, (Height - _progressBar.Height) / 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Appearance.Options.UseBackColor)
            {
                using (var brush = new SolidBrush(Appearance.BackColor))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            var left = _progressBar.Right + 8;
            var captionFont = AppearanceCaption.Options.UseFont ? AppearanceCaption.GetFont() : Font;
            var descriptionFont = AppearanceDescription.Options.UseFont ? AppearanceDescription.GetFont() : Font;
            var top = (Height - (ShowCaption ? captionFont.Height : 0) - (ShowDescription ? descriptionFont.Height : 0)) / 2;
            if (ShowCaption)
            {
                TextRenderer.DrawText(e.Graphics, _caption, captionFont, new Point(left, top), AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor);
                top += captionFont.Height;
            }
            if (ShowDescription)
            {
                TextRenderer.DrawText(e.Graphics, _description, descriptionFont, new Point(left, top), AppearanceDescription.Options.UseForeColor ? AppearanceDescription.ForeColor : ForeColor);
            }
            if (BorderStyle != BorderStyles.NoBorder)
            {
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
