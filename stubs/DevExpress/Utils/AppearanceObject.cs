// Stand-in for DevExpress Utils AppearanceObject: colours, font, image and text options of an element; setting a value marks it used.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject : ICloneable
    {
        private Color _backColor = Color.Empty;
        private Color _backColor2 = Color.Empty;
        private Color _foreColor = Color.Empty;
        private Color _borderColor = Color.Empty;
        private Font _font;
        private Image _image;

        public AppearanceObject()
        {
            Options.Changed += (s, e) => OnChanged();
        }

        public AppearanceObject(AppearanceObject source) : this()
        {
            Assign(source);
        }

        public event EventHandler Changed;

        public static Font DefaultFont { get; set; } = Control.DefaultFont;

        public Color BackColor
        {
            get => _backColor;
            set { _backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BackColor2
        {
            get => _backColor2;
            set { _backColor2 = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get => _foreColor;
            set { _foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BorderColor
        {
            get => _borderColor;
            set { _borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); }
        }

        public Font Font
        {
            get => _font ?? DefaultFont;
            set { _font = value; Options.UseFont = value != null; OnChanged(); }
        }

        public FontStyle FontStyleDelta { get; set; }

        public float FontSizeDelta { get; set; }

        public Image Image
        {
            get => _image;
            set { _image = value; Options.UseImage = value != null; OnChanged(); }
        }

        public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleCenter;

        public LinearGradientMode GradientMode { get; set; }

        public TextOptions TextOptions { get; } = new TextOptions();

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public virtual void Assign(AppearanceObject source)
        {
            if (source == null)
            {
                return;
            }
            _backColor = source._backColor;
            _backColor2 = source._backColor2;
            _foreColor = source._foreColor;
            _borderColor = source._borderColor;
            _font = source._font;
            _image = source._image;
            ImageAlign = source.ImageAlign;
            FontStyleDelta = source.FontStyleDelta;
            FontSizeDelta = source.FontSizeDelta;
            GradientMode = source.GradientMode;
            TextOptions.Assign(source.TextOptions);
            Options.Assign(source.Options);
            OnChanged();
        }

        public void Combine(AppearanceObject source)
        {
            if (source == null)
            {
                return;
            }
            if (source.Options.UseBackColor) { _backColor = source._backColor; Options.UseBackColor = true; }
            if (source.Options.UseForeColor) { _foreColor = source._foreColor; Options.UseForeColor = true; }
            if (source.Options.UseBorderColor) { _borderColor = source._borderColor; Options.UseBorderColor = true; }
            if (source.Options.UseFont) { _font = source._font; Options.UseFont = true; }
            if (source.Options.UseTextOptions) { TextOptions.Assign(source.TextOptions); Options.UseTextOptions = true; }
            if (source.Options.UseImage) { _image = source._image; Options.UseImage = true; }
        }

        /// <summary>
        /// Leaves ImageAlign, FontStyleDelta, FontSizeDelta and GradientMode as they were, while
        /// DevExpress's Reset returns every setting to its default.
        /// </summary>
        public virtual void Reset()
        {
            _backColor = _backColor2 = _foreColor = _borderColor = Color.Empty;
            _font = null;
            _image = null;
            TextOptions.Assign(new TextOptions());
            Options.Reset();
            OnChanged();
        }

        public Font GetFont()
        {
            var font = Font;
            if (FontStyleDelta == FontStyle.Regular && FontSizeDelta == 0)
            {
                return font;
            }
            return new Font(font.FontFamily, font.Size + FontSizeDelta, font.Style | FontStyleDelta);
        }

        /// <summary>A StringFormat for drawing text with these text options.</summary>
        public StringFormat GetStringFormat()
        {
            var format = new StringFormat();
            format.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (TextOptions.WordWrap != WordWrap.Wrap)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }
            format.Trimming = TextOptions.Trimming == Trimming.None ? StringTrimming.None : TextOptions.Trimming == Trimming.Character ? StringTrimming.Character : TextOptions.Trimming == Trimming.Word ? StringTrimming.Word : StringTrimming.EllipsisCharacter;
            return format;
        }

        public Color GetForeColor() => Options.UseForeColor ? ForeColor : SystemColors.ControlText;

        public Color GetBackColor() => Options.UseBackColor ? BackColor : Color.Empty;

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            TextRenderer.DrawText(cache.Graphics, text, GetFont(), bounds, GetForeColor(), TextOptions.GetTextFormatFlags());
        }

        /// <summary>
        /// Fills with BackColor alone and ignores BackColor2 and GradientMode, while DevExpress
        /// paints a gradient when BackColor2 is set.
        /// </summary>
        public void DrawBackground(GraphicsCache cache, Rectangle bounds)
        {
            if (Options.UseBackColor)
            {
                using (var brush = new SolidBrush(BackColor))
                {
                    cache.Graphics.FillRectangle(brush, bounds);
                }
            }
        }

        public Size CalcTextSize(Graphics graphics, string text, int width)
        {
            var flags = TextOptions.GetTextFormatFlags();
            return TextRenderer.MeasureText(graphics, text ?? string.Empty, GetFont(), new Size(width <= 0 ? int.MaxValue : width, int.MaxValue), flags);
        }

        public virtual object Clone() => new AppearanceObject(this);

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
