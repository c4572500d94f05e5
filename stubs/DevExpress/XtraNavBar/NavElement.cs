// Stand-in for DevExpress XtraNavBar NavElement: what nav bar groups and items share (caption, images, hint, visibility, tag).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public class NavElement : Component
    {
        private string _caption = string.Empty;
        private bool _visible = true;
        private Image _smallImage;

        public event EventHandler Changed;

        public string Name { get; set; }

        public string Caption
        {
            get => _caption;
            set { _caption = value ?? string.Empty; OnChanged(); }
        }

        public string Hint { get; set; }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; OnChanged(); }
        }

        public Image SmallImage
        {
            get => _smallImage;
            set { _smallImage = value; OnChanged(); }
        }

        /// <summary>
        /// LargeImage is only stored. The bar in this stub draws only SmallImage, unlike
        /// DevExpress, which uses large images in its large-icon group styles.
        /// </summary>
        public Image LargeImage { get; set; }

        public object Tag { get; set; }

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
