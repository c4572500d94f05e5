/*
 * A text edit that draws an icon on top of itself after the base paint. The icon comes from its
 * own RepositoryItemCustomIconTextEdit, held in a field behind a Properties that hides the base
 * one. OnPaint skips drawing when there is no image or the alignment is None or NoImage. Otherwise
 * it places the icon 2 pixels from the right edge for Right, Far or After and 2 pixels from the
 * left for any other alignment, centered vertically.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Editors.CustomIconTextEdit
{
    /// <summary>
    /// Text editor with an icon beside its text (Properties.Image, placed by
    /// Properties.ImageHorizontalAlignment).
    /// </summary>
    public class CustomIconTextEditControl : TextEdit
    {
        private readonly RepositoryItemCustomIconTextEdit _properties = new RepositoryItemCustomIconTextEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomIconTextEdit Properties
        {
            get { return _properties; }
        }

        /// <summary>The icon (same as Properties.Image).</summary>
        [DefaultValue(null)]
        public Image Image
        {
            get { return _properties.Image; }
            // Invalidate makes the new icon appear on the next paint.
            set { _properties.Image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var image = _properties.Image;
            if (image == null || _properties.ImageHorizontalAlignment == ImageHorizontalAlignment.None || _properties.ImageHorizontalAlignment == ImageHorizontalAlignment.NoImage)
                return;
            bool right = _properties.ImageHorizontalAlignment == ImageHorizontalAlignment.Right
                         || _properties.ImageHorizontalAlignment == ImageHorizontalAlignment.Far
                         || _properties.ImageHorizontalAlignment == ImageHorizontalAlignment.After;
            // In a 120×24 client area, a 16×16 image aligned Right is drawn at x = 120 - 16 - 2 =
            // 102 and y = (24 - 16) / 2 = 4.
            int x = right ? ClientSize.Width - image.Width - 2 : 2;
            int y = (ClientSize.Height - image.Height) / 2;
            e.Graphics.DrawImage(image, new Rectangle(x, y, image.Width, image.Height));
        }
    }
}
