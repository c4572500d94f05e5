// Stand-in for DevExpress Utils.Menu DXMenuItem: a menu command with caption, image, enabled/visible state and Click.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        private string _caption = string.Empty;
        private bool _enabled = true;
        private bool _visible = true;
        private Image _image;

        public DXMenuItem()
        {
        }

        public DXMenuItem(string caption) : this()
        {
            _caption = caption ?? string.Empty;
        }

        public DXMenuItem(string caption, EventHandler click) : this(caption)
        {
            if (click != null)
            {
                Click += click;
            }
        }

        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click)
        {
            _image = image;
        }

        public event EventHandler Click;

        public event EventHandler Changed;

        public string Caption
        {
            get => _caption;
            set { _caption = value ?? string.Empty; OnChanged(); }
        }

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

        public Image Image
        {
            get => _image;
            set { _image = value; OnChanged(); }
        }

        public bool BeginGroup { get; set; }

        public Keys Shortcut { get; set; }

        public object Tag { get; set; }

        public DXSubMenuItem Collection { get; internal set; }

        public void PerformClick()
        {
            if (Enabled)
            {
                OnClick();
            }
        }

        protected virtual void OnClick() => Click?.Invoke(this, EventArgs.Empty);

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        internal virtual ToolStripItem CreateToolStripItem()
        {
            // The entry is a WinForms ToolStripMenuItem in this stub, drawn by WinForms, whereas
            // DevExpress draws its menu items with its skins.
            var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, ShortcutKeys = Shortcut, Tag = this };
            item.Click += (s, e) => PerformClick();
            return item;
        }
    }
}
