// Stand-in for DevExpress XtraBars.Ribbon GalleryItem: an image tile of a gallery (caption, description, hint, value, checked, visible).
using System;
using System.Drawing;

namespace DevExpress.XtraBars.Ribbon
{
    public class GalleryItem
    {
        private bool _checked;
        private bool _visible = true;

        public GalleryItem()
        {
        }

        public GalleryItem(Image image, string caption, string description)
        {
            Image = image;
            Caption = caption;
            Description = description;
        }

        public event EventHandler CheckedChanged;

        internal event EventHandler Changed;

        /// <summary>
        /// Only a change to Visible raises Changed and rebuilds the tiles; in this stub a change to
        /// Image, Caption, Hint or Enabled shows only after some other rebuild.
        /// </summary>
        public Image Image { get; set; }

        public string Caption { get; set; }

        public string Description { get; set; }

        public string Hint { get; set; }

        public object Value { get; set; }

        public object Tag { get; set; }

        public bool Enabled { get; set; } = true;

        public GalleryItemGroup GalleryGroup { get; internal set; }

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                {
                    return;
                }
                _checked = value;
                if (value)
                {
                    GalleryGroup?.Gallery?.OnItemChecked(this);
                }
                CheckedChanged?.Invoke(this, EventArgs.Empty);
                GalleryGroup?.Gallery?.RefreshChecks();
            }
        }

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
