// Stand-in for DevExpress XtraEditors SimpleButton: a push button with text and an optional image placed by ImageLocation / ImageToTextAlignment.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : BaseButton
    {
        private Image _image;

        public Image Image
        {
            get => _image;
            set
            {
                _image = value;
                Invalidate();
            }
        }

        public ImageLocation ImageLocation { get; set; }

        public ImageAlignToText ImageToTextAlignment { get; set; }

        public int ImageToTextIndent { get; set; } = 4;

        public Size ImageSize { get; set; }

        public ImageCollection ImageList { get; set; }

        public int ImageIndex { get; set; } = -1;

        /// <summary>
        /// These three state appearances are only held in this stub and painting never reads them.
        /// DevExpress's SimpleButton applies them when the button is disabled, hovered or pressed.
        /// </summary>
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();

        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();

        public override Size GetPreferredSize(Size proposedSize)
        {
            var text = TextRenderer.MeasureText(Text ?? string.Empty, Font);
            var image = CurrentImage;
            var imageSize = image == null ? Size.Empty : ImageSize.IsEmpty ? image.Size : ImageSize;
            var indent = image != null && text.Width > 0 ? ImageToTextIndent : 0;
            if (indent > 0 && IsImageAboveText)
            {
                return ApplySizeConstraints(new Size(Math.Max(text.Width, imageSize.Width) + Padding.Horizontal + 8, text.Height + indent + imageSize.Height + Padding.Vertical + 6));
            }
            var width = text.Width + imageSize.Width + indent + Padding.Horizontal + 8;
            var height = Math.Max(text.Height, imageSize.Height) + Padding.Vertical + 6;
            return ApplySizeConstraints(new Size(width, height));
        }

        /// <summary>The image stands above the text (as PaintContent places it).</summary>
        private bool IsImageAboveText => !(ImageToTextAlignment == ImageAlignToText.RightCenter || ImageLocation == ImageLocation.MiddleRight)
                                         && (ImageToTextAlignment == ImageAlignToText.TopCenter || ImageLocation == ImageLocation.TopCenter);

        protected Image CurrentImage => _image ?? (ImageList != null && ImageIndex >= 0 ? ImageList.Images[ImageIndex] : null);

        protected override void PaintContent(Graphics graphics, Rectangle bounds)
        {
            var image = CurrentImage;
            if (image == null)
            {
                base.PaintContent(graphics, bounds);
                return;
            }
            var imageSize = ImageSize.IsEmpty ? image.Size : ImageSize;
            var hasText = !string.IsNullOrEmpty(Text);
            Rectangle imageBounds;
            if (!hasText || ImageLocation == ImageLocation.MiddleCenter && ImageToTextAlignment == ImageAlignToText.None)
            {
                imageBounds = new Rectangle(bounds.X + (bounds.Width - imageSize.Width) / 2, bounds.Y + (bounds.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);
            }
            else if (ImageToTextAlignment == ImageAlignToText.RightCenter || ImageLocation == ImageLocation.MiddleRight)
            {
                imageBounds = new Rectangle(bounds.Right - imageSize.Width, bounds.Y + (bounds.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);
                bounds.Width -= imageSize.Width + ImageToTextIndent;
            }
            else if (IsImageAboveText)
            {
                imageBounds = new Rectangle(bounds.X + (bounds.Width - imageSize.Width) / 2, bounds.Y, imageSize.Width, imageSize.Height);
                bounds.Y += imageSize.Height + ImageToTextIndent;
                bounds.Height -= imageSize.Height + ImageToTextIndent;
            }
            else
            {
                // Any other ImageLocation, such as BottomCenter or TopLeft, puts the image at the
                // left in this stub. DevExpress's SimpleButton places it at the position that
                // ImageLocation names.
                imageBounds = new Rectangle(bounds.X, bounds.Y + (bounds.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);
                bounds.X += imageSize.Width + ImageToTextIndent;
                bounds.Width -= imageSize.Width + ImageToTextIndent;
            }
            if (Enabled)
            {
                graphics.DrawImage(image, imageBounds);
            }
            else
            {
                ControlPaint.DrawImageDisabled(graphics, image, imageBounds.X, imageBounds.Y, BackColor);
            }
            if (hasText)
            {
                base.PaintContent(graphics, bounds);
            }
        }
    }
}
