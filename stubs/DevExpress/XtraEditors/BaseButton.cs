// Stand-in for DevExpress XtraEditors BaseButton: a clickable, focusable button that paints its text and image; acts as a form's accept/cancel button through DialogResult.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class BaseButton : BaseStyleControl, IButtonControl
    {
        private bool _pressed;
        private bool _hot;
        private DefaultBoolean _allowFocus = DefaultBoolean.Default;
        private bool _isDefault;

        public BaseButton()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.StandardClick | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(75, 23);
        }

        public DialogResult DialogResult { get; set; }

        public bool AllowFocus
        {
            get => _allowFocus != DefaultBoolean.False;
            set
            {
                _allowFocus = value ? DefaultBoolean.True : DefaultBoolean.False;
                SetStyle(ControlStyles.Selectable, value);
                TabStop = value;
            }
        }

        public DefaultBoolean ShowFocusRectangle { get; set; } = DefaultBoolean.Default;

        public DefaultBoolean AllowGlyphSkinning { get; set; }

        /// <summary>
        /// AllowHtmlDraw, AllowGlyphSkinning and AutoWidthInLayoutControl are stored but never read
        /// in this stub; text is drawn literally and the button is painted with system colors
        /// rather than a skin.
        /// </summary>
        public DefaultBoolean AllowHtmlDraw { get; set; }

        public bool AutoWidthInLayoutControl { get; set; }

        protected bool IsPressed => _pressed;

        protected bool IsHot => _hot;

        public void NotifyDefault(bool value)
        {
            _isDefault = value;
            Invalidate();
        }

        public void PerformClick()
        {
            if (CanSelect || Enabled)
            {
                OnClick(EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            var form = FindForm();
            if (form != null && DialogResult != DialogResult.None)
            {
                form.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                _pressed = true;
                if (AllowFocus)
                {
                    Focus();
                }
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _pressed = false;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _hot = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hot = false;
            Invalidate();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
            {
                PerformClick();
            }
        }

        protected override bool IsInputKey(Keys keyData) => keyData == Keys.Enter || base.IsInputKey(keyData);

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var back = Appearance.Options.UseBackColor ? Appearance.BackColor : _pressed ? SystemColors.ControlDark : _hot ? SystemColors.ControlLight : SystemColors.Control;
            using (var brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            if (BorderStyle != DevExpress.XtraEditors.Controls.BorderStyles.NoBorder)
            {
                var border = Appearance.Options.UseBorderColor ? Appearance.BorderColor : _isDefault ? SystemColors.Highlight : SystemColors.ControlDark;
                using (var pen = new Pen(border))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
            PaintContent(e.Graphics, new Rectangle(Padding.Left, Padding.Top, Math.Max(0, Width - Padding.Horizontal), Math.Max(0, Height - Padding.Vertical)));
            if (Focused && ShowFocusRectangle != DefaultBoolean.False)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -2, -2));
            }
        }

        /// <summary>Paints the text (and image) inside the bounds.</summary>
        protected virtual void PaintContent(Graphics graphics, Rectangle bounds)
        {
            var color = Enabled ? (Appearance.Options.UseForeColor ? Appearance.ForeColor : ForeColor) : SystemColors.GrayText;
            var flags = Appearance.Options.UseTextOptions ? Appearance.TextOptions.GetTextFormatFlags() : TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(graphics, Text, Appearance.Options.UseFont ? Appearance.GetFont() : Font, bounds, color, flags);
        }
    }
}
