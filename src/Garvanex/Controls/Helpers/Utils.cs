using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Small control helpers.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The size <paramref name="text"/> takes in <paramref name="font"/>, wrapped at
        /// <paramref name="width"/> pixels.
        /// </summary>
        public static SizeF MeasureString(string text, Font font, int width)
        {
            using (var bitmap = new Bitmap(1, 1))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                return graphics.MeasureString(text ?? string.Empty, font, width);
            }
        }

        /// <summary>
        /// Whether <paramref name="control"/> is <paramref name="parent"/> or lies inside it.
        /// </summary>
        public static bool IsChildControl(Control control, Control parent)
        {
            for (var current = control; current != null; current = current.Parent)
            {
                if (current == parent)
                    return true;
            }
            return false;
        }
    }
}
