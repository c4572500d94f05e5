using System.Drawing;

namespace Csc.Properties
{
    /// <summary>
    /// The icons that designer files read from the library's properties; the same placeholders as
    /// <see cref="Csc.Resources.Images"/>.
    /// </summary>
    public static class Images
    {
        public static Bitmap icon_16_refresh => Csc.Resources.Images.icon_16_refresh;
        public static Bitmap icon_16_yellow_alert => Csc.Resources.Images.icon_16_yellow_alert;
    }
}
