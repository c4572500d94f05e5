using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Text editor with an icon beside its text (Properties.Image, placed by
    /// Properties.ImageHorizontalAlignment).
    /// </summary>
    public class CscIconTextEdit : TextEdit, ICscControl
    {
        private readonly RepositoryItemCustomIconTextEdit _properties = new RepositoryItemCustomIconTextEdit();

        public CscIconTextEdit()
        {
            EditValueChanged += (s, e) =>
            {
                if (Focused)
                    IsChanged = true;
            };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomIconTextEdit Properties
        {
            get { return _properties; }
        }

        /// <summary>Whether the user changed the value since IsChanged was last cleared.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged { get; set; }

        /// <summary>The icon (same as Properties.Image).</summary>
        [DefaultValue(null)]
        public Image Image
        {
            get { return _properties.Image; }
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
            int x = right ? ClientSize.Width - image.Width - 2 : 2;
            int y = (ClientSize.Height - image.Height) / 2;
            e.Graphics.DrawImage(image, new Rectangle(x, y, image.Width, image.Height));
        }
    }
}
