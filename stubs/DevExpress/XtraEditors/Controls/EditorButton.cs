// Stand-in for DevExpress XtraEditors.Controls EditorButton: a button of a button editor (kind, caption, width, enabled, visible, image, tag).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        private bool _enabled = true;
        private bool _visible = true;
        private string _caption = string.Empty;

        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind)
        {
            _caption = caption ?? string.Empty;
            Width = width;
            _enabled = enabled;
            _visible = visible;
            IsLeft = isLeft;
            ImageLocation = imageLocation;
            Image = image;
            Shortcut = shortcut;
            if (appearance != null)
            {
                Appearance.Assign(appearance);
            }
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
            EnableImageTransparency = enableImageTransparency;
        }

        /// <summary>
        /// Only Caption, Enabled and Visible raise Changed in this stub; setting Kind, Width,
        /// Image, IsLeft, ToolTip or any other property raises nothing, unlike DevExpress, where
        /// changing a button's properties raises Changed so the owning editor updates.
        /// </summary>
        public event EventHandler Changed;

        public ButtonPredefines Kind { get; set; }

        public string Caption
        {
            get => _caption;
            set { _caption = value ?? string.Empty; OnChanged(); }
        }

        public int Width { get; set; } = -1;

        public bool Enabled
        {
            get => _enabled;
            set { _enabled = value; OnChanged(); }
        }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; OnChanged(); }
        }

        public bool IsLeft { get; set; }

        public bool IsDefaultButton { get; set; }

        public ImageLocation ImageLocation { get; set; }

        public Image Image { get; set; }

        public KeyShortcut Shortcut { get; set; } = KeyShortcut.Empty;

        public AppearanceObject Appearance { get; } = new SerializableAppearanceObject();

        public string ToolTip { get; set; }

        public object Tag { get; set; }

        public SuperToolTip SuperTip { get; set; }

        public bool EnableImageTransparency { get; set; }

        public int Index { get; internal set; } = -1;

        internal bool IsStandard { get; set; }

        public string GetDisplayText()
        {
            if (!string.IsNullOrEmpty(Caption) || Kind == ButtonPredefines.Glyph)
            {
                return Caption;
            }
            switch (Kind)
            {
                case ButtonPredefines.Combo:
                case ButtonPredefines.Down:
                case ButtonPredefines.DropDown:
                    return "\u25BE";
                case ButtonPredefines.Up:
                case ButtonPredefines.SpinUp:
                    return "\u25B4";
                case ButtonPredefines.SpinDown:
                    return "\u25BE";
                case ButtonPredefines.Left:
                case ButtonPredefines.SpinLeft:
                    return "\u25C2";
                case ButtonPredefines.Right:
                case ButtonPredefines.SpinRight:
                    return "\u25B8";
                case ButtonPredefines.Close:
                case ButtonPredefines.Delete:
                case ButtonPredefines.Clear:
                    return "\u00D7";
                case ButtonPredefines.OK:
                    return "OK";
                case ButtonPredefines.Plus:
                    return "+";
                case ButtonPredefines.Minus:
                    return "-";
                case ButtonPredefines.Search:
                    return "\u2315";
                case ButtonPredefines.Separator:
                    return string.Empty;
                default:
                    return "\u2026";
            }
        }

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
