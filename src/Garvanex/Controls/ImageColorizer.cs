using System.Drawing;
using System.Drawing.Imaging;

namespace Garvanex.Controls
{
    /// <summary>
    /// Draws images in one colour: every pixel takes the colour, keeping its own transparency
    /// (for icons shown as marks, e.g. a red "prohibited" sign).
    /// </summary>
    public static class ImageColorizer
    {
        /// <summary>
        /// Attributes that draw an image in <paramref name="color"/>.
        /// </summary>
        public static ImageAttributes GetColoredAttributes(Color color)
        {
            var matrix = new ColorMatrix(new[]
            {
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, color.A / 255f, 0 },
                new[] { color.R / 255f, color.G / 255f, color.B / 255f, 0, 1 }
            });
            var attributes = new ImageAttributes();
            attributes.SetColorMatrix(matrix);
            return attributes;
        }

        /// <summary>
        /// A copy of <paramref name="image"/> in <paramref name="color"/>.
        /// </summary>
        public static Image GetColoredImage(Image image, Color color)
        {
            var result = new Bitmap(image.Width, image.Height);
            using (var graphics = Graphics.FromImage(result))
            using (var attributes = GetColoredAttributes(color))
            {
                graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }

            return result;
        }
    }
}
