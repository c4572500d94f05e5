// Stand-in for DevExpress XtraEditors GroupControl: a panel with a caption bar showing its Text.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class GroupControl : PanelControl
    {
        private bool _showCaption = true;

        public GroupControl()
        {
            AppearanceCaption.Changed += (s, e) => UpdateCaption();
            UpdateCaption();
        }

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public bool ShowCaption
        {
            get => _showCaption;
            set
            {
                _showCaption = value;
                UpdateCaption();
            }
        }

        public Rectangle CaptionBounds => _showCaption ? new Rectangle(0, 0, Width, CaptionHeight) : Rectangle.Empty;

        protected int CaptionHeight => (AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : Font).Height + 8;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateCaption();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_showCaption)
            {
                return;
            }
            var bounds = CaptionBounds;
            using (var brush = new SolidBrush(AppearanceCaption.Options.UseBackColor ? AppearanceCaption.BackColor : SystemColors.ControlLight))
            {
                e.Graphics.FillRectangle(brush, bounds);
            }
            TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.Options.UseFont ? AppearanceCaption.GetFont() : Font, Rectangle.Inflate(bounds, -4, 0), AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        private void UpdateCaption()
        {
            var top = _showCaption ? CaptionHeight : 0;
            if (Padding.Top != top)
            {
                // The stub makes room for the caption by rewriting Padding.Top, so a top padding
                // set by the caller is replaced by the caption height, or by 0 when ShowCaption is
                // false; DevExpress keeps the caption outside Padding.
                Padding = new Padding(Padding.Left, top, Padding.Right, Padding.Bottom);
            }
            Invalidate();
        }
    }
}
