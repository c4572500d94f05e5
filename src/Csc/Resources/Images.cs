using System.Collections.Generic;
using System.Drawing;

namespace Csc.Resources
{
    /// <summary>
    /// The library's icons. The image files are not part of the sources, so each icon is a blank
    /// placeholder of its size (16 or 32 pixels, from its name), made once and shared.
    /// </summary>
    public static class Images
    {
        private static readonly Dictionary<string, Bitmap> Cache = new Dictionary<string, Bitmap>();

        public static Bitmap icon_16_add => Get(nameof(icon_16_add), 16);
        public static Bitmap icon_16_clone => Get(nameof(icon_16_clone), 16);
        public static Bitmap icon_16_delete => Get(nameof(icon_16_delete), 16);
        public static Bitmap icon_16_details => Get(nameof(icon_16_details), 16);
        public static Bitmap icon_16_refresh => Get(nameof(icon_16_refresh), 16);
        public static Bitmap icon_16_yellow_alert => Get(nameof(icon_16_yellow_alert), 16);

        /// <summary>
        /// The placeholder bitmap named <paramref name="name"/>, <paramref name="size"/> pixels square.
        /// </summary>
        public static Bitmap Get(string name, int size)
        {
            lock (Cache)
            {
                Bitmap bitmap;
                if (!Cache.TryGetValue(name, out bitmap))
                {
                    bitmap = new Bitmap(size, size);
                    Cache[name] = bitmap;
                }
                return bitmap;
            }
        }
    }
}
