// Stand-in for DevExpress XtraEditors PictureEdit: shows an image (EditValue as Image or bytes) in a WinForms PictureBox, sized by SizeMode.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox _pictureBox;

        public PictureEdit()
        {
            _pictureBox = new PictureBox { Dock = DockStyle.Fill };
            ForwardEvents(_pictureBox);
            Controls.Add(_pictureBox);
            Size = new Size(100, 96);
        }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public override string EditorTypeName => "PictureEdit";

        public Image Image
        {
            get => _pictureBox.Image;
            set => EditValue = value;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();

        protected override void UpdateDisplay()
        {
            var value = EditValue;
            if (value is byte[] bytes && bytes.Length > 0)
            {
                try
                {
                    using (var stream = new MemoryStream(bytes))
                    {
                        _pictureBox.Image = Image.FromStream(stream);
                    }
                }
                catch (ArgumentException)
                {
                    _pictureBox.Image = null;
                }
            }
            else
            {
                _pictureBox.Image = value as Image;
            }
            _pictureBox.SizeMode = ToSizeMode(Properties.SizeMode, _pictureBox.Image, _pictureBox.ClientSize);
        }

        private static PictureBoxSizeMode ToSizeMode(PictureSizeMode mode, Image image, Size client)
        {
            switch (mode)
            {
                // StretchHorizontal and StretchVertical stretch the image both ways in this stub,
                // whereas DevExpress stretches it only along the named direction.
                case PictureSizeMode.Stretch:
                case PictureSizeMode.StretchHorizontal:
                case PictureSizeMode.StretchVertical:
                    return PictureBoxSizeMode.StretchImage;
                case PictureSizeMode.Zoom:
                    return PictureBoxSizeMode.Zoom;
                case PictureSizeMode.Squeeze:
                    return image != null && (image.Width > client.Width || image.Height > client.Height) ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
                default:
                    return PictureBoxSizeMode.CenterImage;
            }
        }
    }
}
