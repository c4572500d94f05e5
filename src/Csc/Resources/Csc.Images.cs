using System.Drawing;

namespace Csc
{
    /// <summary>
    /// The icons that designer code reads as <c>global::Csc.Images</c>; the same placeholders as
    /// <see cref="Csc.Resources.Images"/>.
    /// </summary>
    public static class Images
    {
        public static Bitmap icon_16_clone => Csc.Resources.Images.icon_16_clone;
        public static Bitmap icon_16_delete => Csc.Resources.Images.icon_16_delete;
    }
}
