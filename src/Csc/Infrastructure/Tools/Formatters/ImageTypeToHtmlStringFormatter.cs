using System;
using Csc.Data;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows an <see cref="ImageType"/> as the HTML tag of its image (nothing for
    /// ImageType.None); other values give their text.
    /// </summary>
    public class ImageTypeToHtmlStringFormatter : Formatter
    {
        /// <summary>
        /// The HTML tag of the console's image of that type.
        /// </summary>
        public static string GetBuiltInImageTag(ImageType imageType)
        {
            return DxHtmlTools.CreateImageTag(imageType);
        }

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            switch (arg)
            {
                case null:
                    return null;
                case ImageType imageType:
                    return imageType == ImageType.None ? string.Empty : DxHtmlTools.CreateImageTag(imageType);
                default:
                    return arg.ToString();
            }
        }
    }
}
