// Stand-in for DevExpress XtraEditors LabelControl: a label drawing its text and image (disabled, hover and pressed images from its appearance) with its appearance; sizes itself by AutoSizeMode.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : BaseControl
    {
        private LabelAutoSizeMode _autoSizeMode = LabelAutoSizeMode.Default;
        private bool _hovered;
        private bool _pressed;

        public LabelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = Color.Transparent;
            Appearance = CreateAppearance();
            Appearance.Changed += (s, e) => OnAppearanceChanged();
            base.AutoSize = true;
        }

        public event EventHandler<HyperlinkClickEventArgs> HyperlinkClick;

        public LabelControlAppearanceObject Appearance { get; }

        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();

        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            set
            {
                _autoSizeMode = value;
                base.AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                UpdateSize();
            }
        }

        public override bool AutoSize
        {
            get => base.AutoSize;
            set => AutoSizeMode = value ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None;
        }

        public bool AutoEllipsis { get; set; }

        public bool AllowHtmlString { get; set; }

        /// <summary>
        /// AllowGlyphSkinning and HtmlImages are stored but ignored here; DevExpress tints the
        /// image with the fore color under glyph skinning and uses HtmlImages for image tags in
        /// HTML text.
        /// </summary>
        public DefaultBoolean AllowGlyphSkinning { get; set; }

        public ImageAlignToText ImageAlignToText { get; set; }

        public int IndentBetweenImageAndText { get; set; } = 3;

        public object HtmlImages { get; set; }

        public Image Image
        {
            get => Appearance.Image;
            set => Appearance.Image = value;
        }

        /// <summary>
        /// LineVisible, LineOrientation and ShowLineShadow are only stored: this stub never draws
        /// the line that DevExpress draws beside the text when LineVisible is true.
        /// </summary>
        public bool LineVisible { get; set; }

        public Orientation LineOrientation { get; set; }

        public bool ShowLineShadow { get; set; }

        /// <summary>A label of AutoSizeMode.Vertical wraps its text within the proposed width, or else its own width.</summary>
        public override Size GetPreferredSize(Size proposedSize) => ApplySizeConstraints(Measure(_autoSizeMode != LabelAutoSizeMode.Vertical ? 0 : proposedSize.Width > 0 ? proposedSize.Width : Width));

        /// <summary>The size the text needs on one line.</summary>
        public override Size CalcBestSize() => Measure(0);

        /// <summary>The size of the text and image with the text wrapped within the width (0: unwrapped); a wrapped label is as wide as that width.</summary>
        private Size Measure(int wrapWidth)
        {
            var width = wrapWidth > 0 ? Math.Max(1, wrapWidth - Padding.Horizontal) : int.MaxValue;
            var textSize = TextRenderer.MeasureText(PlainText, Appearance.Options.UseFont ? Appearance.GetFont() : Font, new Size(width, int.MaxValue), GetFlags(wrapWidth > 0));
            var image = Appearance.Image;
            if (image != null && ImageAlignToText != ImageAlignToText.None)
            {
                if (ImageAlignToText <= ImageAlignToText.RightBottom)
                {
                    textSize.Width += image.Width + IndentBetweenImageAndText;
                    textSize.Height = Math.Max(textSize.Height, image.Height);
                }
                else
                {
                    textSize.Height += image.Height + IndentBetweenImageAndText;
                    textSize.Width = Math.Max(textSize.Width, image.Width);
                }
            }
            var size = new Size(textSize.Width + Padding.Horizontal, textSize.Height + Padding.Vertical);
            if (wrapWidth > 0)
            {
                size.Width = wrapWidth;
            }
            return size;
        }

        /// <summary>Creates the label's appearance; a derived label may return a richer appearance type.</summary>
        protected virtual LabelControlAppearanceObject CreateAppearance() => new LabelControlAppearanceObject();

        protected string PlainText => AllowHtmlString ? StripHtml(Text) : Text ?? string.Empty;

        /// <summary>The text without its HTML tags: the stand-in draws HTML text plain.</summary>
        internal static string StripHtml(string text) => System.Text.RegularExpressions.Regex.Replace(text ?? string.Empty, "<[^>]*>", string.Empty);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            UpdateSize();
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateSize();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                UpdateSize();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (AllowHtmlString && HyperlinkClick != null)
            {
                // Any click on the label raises HyperlinkClick with the first href in the text,
                // wherever the click lands; DevExpress raises it only when the link itself is
                // clicked.
                var match = System.Text.RegularExpressions.Regex.Match(Text ?? string.Empty, "<href=([^>]*)>");
                if (match.Success)
                {
                    HyperlinkClick(this, new HyperlinkClickEventArgs(match.Groups[1].Value.Trim('"', '\'')));
                }
            }
        }

        /// <summary>The image for the label's state: disabled, pressed or hovered images when set, else Appearance.Image.</summary>
        private Image CurrentImage
        {
            get
            {
                if (!Enabled && Appearance.DisabledImage != null)
                {
                    return Appearance.DisabledImage;
                }
                if (_pressed && Appearance.PressedImage != null)
                {
                    return Appearance.PressedImage;
                }
                if (_hovered && Appearance.HoverImage != null)
                {
                    return Appearance.HoverImage;
                }
                return Appearance.Image;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hovered = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hovered = false;
            _pressed = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _pressed = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only AppearanceDisabled can take part here; AppearanceHovered and AppearancePressed
            // are never used for painting, whereas DevExpress applies them while the label is
            // hovered or pressed.
            var appearance = !Enabled && AppearanceDisabled.Options.UseForeColor ? AppearanceDisabled : Appearance;
            var bounds = new Rectangle(Padding.Left, Padding.Top, Math.Max(0, Width - Padding.Horizontal), Math.Max(0, Height - Padding.Vertical));
            if (Appearance.Options.UseBackColor)
            {
                using (var brush = new SolidBrush(Appearance.BackColor))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            var image = CurrentImage;
            if (image != null && ImageAlignToText != ImageAlignToText.None)
            {
                var imageBounds = new Rectangle(bounds.Location, image.Size);
                switch (ImageAlignToText)
                {
                    case ImageAlignToText.RightTop:
                    case ImageAlignToText.RightCenter:
                    case ImageAlignToText.RightBottom:
                        imageBounds.X = bounds.Right - image.Width;
                        bounds.Width -= image.Width + IndentBetweenImageAndText;
                        break;
                    case ImageAlignToText.TopLeft:
                    case ImageAlignToText.TopCenter:
                    case ImageAlignToText.TopRight:
                        bounds.Y += image.Height + IndentBetweenImageAndText;
                        bounds.Height -= image.Height + IndentBetweenImageAndText;
                        break;
                    case ImageAlignToText.BottomLeft:
                    case ImageAlignToText.BottomCenter:
                    case ImageAlignToText.BottomRight:
                        imageBounds.Y = bounds.Bottom - image.Height;
                        bounds.Height -= image.Height + IndentBetweenImageAndText;
                        break;
                    default:
                        bounds.X += image.Width + IndentBetweenImageAndText;
                        bounds.Width -= image.Width + IndentBetweenImageAndText;
                        break;
                }
                if (ImageAlignToText <= ImageAlignToText.RightBottom)
                {
                    imageBounds.Y = Padding.Top + (Height - Padding.Vertical - image.Height) / 2;
                }
                e.Graphics.DrawImage(image, imageBounds);
            }
            else if (image != null)
            {
                e.Graphics.DrawImage(image, bounds.Location);
            }
            // A disabled label's text is always drawn in SystemColors.GrayText here, even when
            // AppearanceDisabled sets a fore color; DevExpress draws it with
            // AppearanceDisabled.ForeColor.
            var color = Enabled ? (appearance.Options.UseForeColor ? appearance.ForeColor : ForeColor) : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, PlainText, appearance.Options.UseFont ? appearance.GetFont() : Font, bounds, color, GetFlags(_autoSizeMode != LabelAutoSizeMode.Horizontal && _autoSizeMode != LabelAutoSizeMode.Default));
        }

        private TextFormatFlags GetFlags(bool wrap)
        {
            var flags = Appearance.TextOptions.GetTextFormatFlags();
            if (Appearance.TextOptions.VAlignment == VertAlignment.Default)
            {
                flags &= ~(TextFormatFlags.VerticalCenter | TextFormatFlags.Bottom);
            }
            if (wrap || Appearance.TextOptions.WordWrap == WordWrap.Wrap)
            {
                flags = (flags & ~TextFormatFlags.SingleLine) | TextFormatFlags.WordBreak;
            }
            if (!AutoEllipsis)
            {
                flags &= ~TextFormatFlags.EndEllipsis;
            }
            return flags;
        }

        private void OnAppearanceChanged()
        {
            UpdateSize();
            Invalidate();
        }

        private void UpdateSize()
        {
            // A label docked to fill (or to a side) takes the height its dock gives it.
            if (_autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0 && (Dock == DockStyle.None || Dock == DockStyle.Top || Dock == DockStyle.Bottom))
            {
                var height = GetPreferredSize(Size.Empty).Height;
                if (height != Height)
                {
                    Height = height;
                }
            }
            else if (base.AutoSize)
            {
                Size = GetPreferredSize(Size.Empty);
            }
        }
    }
}
