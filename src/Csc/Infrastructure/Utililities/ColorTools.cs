using System;
using System.Drawing;
using System.Linq;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Colors as the server stores them (0xRRGGBBAA) and small color calculations of the views.
    /// </summary>
    public static class ColorTools
    {
        private static readonly Color[] NamedColors = Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>()
            .Select(Color.FromKnownColor)
            .Where(x => !x.IsSystemColor)
            .ToArray();

        public static Color FromRgba(uint rgba)
        {
            return Color.FromArgb((int)(rgba & 0xFF), (int)((rgba >> 24) & 0xFF), (int)((rgba >> 16) & 0xFF), (int)((rgba >> 8) & 0xFF));
        }

        public static uint ToRgba(this Color color)
        {
            return ((uint)color.R << 24) | ((uint)color.G << 16) | ((uint)color.B << 8) | color.A;
        }

        /// <summary>
        /// The color lightened (factor above 0, towards white) or darkened (below 0, towards
        /// black) by the factor's part of the way; alpha is kept.
        /// </summary>
        public static Color ChangeColorBrightness(this Color color, float correctionFactor)
        {
            float red = color.R;
            float green = color.G;
            float blue = color.B;
            if (correctionFactor < 0)
            {
                correctionFactor = 1 + correctionFactor;
                red *= correctionFactor;
                green *= correctionFactor;
                blue *= correctionFactor;
            }
            else
            {
                red = (255 - red) * correctionFactor + red;
                green = (255 - green) * correctionFactor + green;
                blue = (255 - blue) * correctionFactor + blue;
            }

            return Color.FromArgb(color.A, Clamp(red), Clamp(green), Clamp(blue));
        }

        /// <summary>
        /// How bright the colour looks, 0 (black) to 255 (white): its red, green and blue weighted
        /// as the eye sees them.
        /// </summary>
        public static int GetPerceivedBrightness(this Color color)
        {
            return (int)Math.Round(0.299 * color.R + 0.587 * color.G + 0.114 * color.B);
        }

        /// <summary>
        /// Black on light colors, white on dark ones (by perceived brightness).
        /// </summary>
        public static Color CalculateContrastingBlackOrWhiteColor(this Color background)
        {
            var luminance = (0.299 * background.R + 0.587 * background.G + 0.114 * background.B) / 255;
            return luminance > 0.5 ? Color.Black : Color.White;
        }

        /// <summary>
        /// The same colour fully opaque.
        /// </summary>
        public static Color RemoveAlpha(this Color color)
        {
            return Color.FromArgb(255, color.R, color.G, color.B);
        }

        /// <summary>
        /// The named color of the same value (so editors show "Red"), else the color itself.
        /// </summary>
        public static Color ToNamedColor(this Color color)
        {
            var argb = color.ToArgb();
            foreach (var named in NamedColors)
            {
                if (named.ToArgb() == argb)
                {
                    return named;
                }
            }

            return color;
        }

        private static int Clamp(float value)
        {
            return (int)Math.Max(0, Math.Min(255, Math.Round(value)));
        }
    }
}
