using System;
using System.Drawing;
using Csc.Data;
using DevExpress.Utils.Text;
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

        /// <summary>
        /// Finds the images that HTML texts name: an <see cref="ImageType"/> name gives its 16-pixel
        /// image, any other id the bitmap of that id in <see cref="BitmapCache"/>.
        /// </summary>
        public static IStringImageProvider DefaultStringImageProvider { get; } = new StringImageProvider();

        private sealed class StringImageProvider : IStringImageProvider
        {
            public Image GetImage(string id)
            {
                if (string.IsNullOrEmpty(id))
                    return null;
                ImageType imageType;
                if (Enum.TryParse(id, true, out imageType))
                    return ImageStore16.GetImage(imageType);
                Bitmap bitmap;
                return BitmapCache.TryGetValue(id, out bitmap) ? bitmap : null;
            }
        }

        private static Image CreatePlaceholder(ImageType imageType, int size)
        {
            return imageType == ImageType.None ? null : new Bitmap(size, size);
        }
    }
}
