using System;

namespace Csc.Data
{
    /// <summary>
    /// Tags an enum member with the image that shows it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ImageTypeAttribute : Attribute
    {
        public ImageType ImageType { get; private set; }

        public ImageTypeAttribute(ImageType imageType)
        {
            ImageType = imageType;
        }
    }
}
