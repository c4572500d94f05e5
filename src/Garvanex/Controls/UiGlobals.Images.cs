using System.Drawing;
using Csc.Data;
using Garvanex.Controls.Imaging;

namespace Garvanex.Controls
{
    public static partial class UiGlobals
    {
        /// <summary>
        /// The console's 16-pixel images by <see cref="ImageType"/>. The image files are not part
        /// of the sources, so each is a blank placeholder (none for ImageType.None).
        /// </summary>
        public static ImageStore<ImageType> ImageStore16 { get; } = new ImageStore<ImageType>(new Size(16, 16), x => CreatePlaceholder(x, 16));

        /// <summary>
        /// The console's 32-pixel images by <see cref="ImageType"/> (blank placeholders).
        /// </summary>
        public static ImageStore<ImageType> ImageStore32 { get; } = new ImageStore<ImageType>(new Size(32, 32), x => CreatePlaceholder(x, 32));

        private static Image CreatePlaceholder(ImageType imageType, int size)
        {
            return imageType == ImageType.None ? null : new Bitmap(size, size);
        }
    }
}
