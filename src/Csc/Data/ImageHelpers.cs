namespace Csc.Data
{
    /// <summary>
    /// Icons as the scenes (maps, overlays) name them.
    /// </summary>
    public static class ImageHelpers
    {
        /// <summary>
        /// The id a scene item names the icon by: the icon's name.
        /// </summary>
        public static string GetId(ImageType type)
        {
            return type.ToString();
        }
    }
}
