/*
 * Turns a decimal number string into an opaque color, with an empty string giving transparent.
 */
using System;
using System.Drawing;

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    public static class Helpers
    {
        public static Color ParseColor(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return Color.Transparent;
            }

            uint val;
            // Null or whitespace text returns earlier; other text that is not a non-negative
            // integer fitting a uint throws here.
            if (!uint.TryParse(str, out val))
            {
                throw new InvalidOperationException();
            }
            // On a little-endian machine bytes 0..2 are blue, green and red, and the top byte is
            // ignored. For example, "16711680" is 0xFF0000, giving R=255, G=0, B=0 with alpha 255.
            var uintBytes = BitConverter.GetBytes(val);

            return Color.FromArgb(uintBytes[2], uintBytes[1], uintBytes[0]);
        }
    }
}
