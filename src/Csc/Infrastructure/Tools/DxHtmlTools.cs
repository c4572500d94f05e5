using System.Drawing;
using System.Globalization;
using System.Text;
using Csc.Data;

namespace Csc.Infrastructure.Tools
{
    /// <summary>
    /// Builds the HTML-like markup the editors and grids draw (&lt;b&gt;, &lt;i&gt;,
    /// &lt;color=…&gt;, &lt;size=…&gt;, &lt;href=…&gt;, &lt;image=…&gt;). Text from outside goes
    /// through EscapeHtmlTags first, so a '&lt;' in it is shown instead of starting a tag.
    /// </summary>
    public static class DxHtmlTools
    {
        /// <summary>
        /// How an image sits on the text line.
        /// </summary>
        public enum ImageVerticalAlignment
        {
            Default,
            None,
            Baseline,
            Middle,
            Top,
            Bottom
        }

        /// <summary>
        /// The unit of a size change: Em adds points, Percent scales, Smaller and Pt70 shrink.
        /// </summary>
        public enum SizeKind
        {
            Em,
            Percent,
            Smaller,
            Pt70
        }

        public static string EscapeHtmlTags(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        public static string Bold(string html)
        {
            return "<b>" + html + "</b>";
        }

        public static string Italize(string html)
        {
            return "<i>" + html + "</i>";
        }

        public static string Color(this string html, Color color)
        {
            return "<color=" + ToHtml(color) + ">" + html + "</color>";
        }

        public static string BackColor(string html, Color color)
        {
            return "<backcolor=" + ToHtml(color) + ">" + html + "</backcolor>";
        }

        /// <summary>
        /// Changes the font size of the markup: Em by size points (+3, -1), Percent to size
        /// percent (0 or less keeps the size), Smaller and Pt70 to a smaller font.
        /// </summary>
        public static string Size(string html, int size, SizeKind kind)
        {
            string value;
            switch (kind)
            {
                case SizeKind.Percent:
                    value = size > 0 ? size.ToString(CultureInfo.InvariantCulture) + "%" : "100%";
                    break;
                case SizeKind.Smaller:
                    value = "-2";
                    break;
                case SizeKind.Pt70:
                    value = "70%";
                    break;
                default:
                    value = (size >= 0 ? "+" : string.Empty) + size.ToString(CultureInfo.InvariantCulture);
                    break;
            }

            return "<size=" + value + ">" + html + "</size>";
        }

        /// <summary>
        /// A link to the address, shown as text (the address itself without text).
        /// </summary>
        public static string Link(string url, string text = null)
        {
            return "<href=" + url + ">" + EscapeHtmlTags(text ?? url) + "</href>";
        }

        public static string CreateImageTag(this ImageType imageType, ImageVerticalAlignment alignment = ImageVerticalAlignment.Default, Size size = default(Size))
        {
            return CreateImageTag(imageType.ToString(), alignment, size);
        }

        /// <summary>
        /// The tag of one of the library's other images.
        /// </summary>
        public static string CreateImageTag(Csc.Resources.BmpResource resource, ImageVerticalAlignment alignment = ImageVerticalAlignment.Default, Size size = default(Size))
        {
            return CreateImageTag(resource.ToString(), alignment, size);
        }

        /// <summary>
        /// The tag of the named image, with its size when given and its alignment.
        /// </summary>
        public static string CreateImageTag(string imageName, ImageVerticalAlignment alignment = ImageVerticalAlignment.Default, Size size = default(Size))
        {
            var tag = new StringBuilder("<image=").Append(imageName);
            if (!size.IsEmpty)
            {
                tag.Append(";size=").Append(size.Width.ToString(CultureInfo.InvariantCulture)).Append(',')
                    .Append(size.Height.ToString(CultureInfo.InvariantCulture));
            }

            if (alignment != ImageVerticalAlignment.Default && alignment != ImageVerticalAlignment.None)
            {
                tag.Append(";align=").Append(alignment.ToString().ToLowerInvariant());
            }

            return tag.Append('>').ToString();
        }

        /// <summary>
        /// The markup followed by the image tag (a null markup counts as empty).
        /// </summary>
        public static string AppendImageTag(this string html, ImageType imageType, ImageVerticalAlignment alignment = ImageVerticalAlignment.Default,
            Size size = default(Size))
        {
            return (html ?? string.Empty) + CreateImageTag(imageType, alignment, size);
        }

        public static string AppendImageTag(this string html, Csc.Resources.BmpResource resource, ImageVerticalAlignment alignment = ImageVerticalAlignment.Default,
            Size size = default(Size))
        {
            return (html ?? string.Empty) + CreateImageTag(resource, alignment, size);
        }

        /// <summary>
        /// The markup followed by the tag of the named image (e.g. an icon id).
        /// </summary>
        public static string AppendImageTag(this string html, string imageName, ImageVerticalAlignment alignment = ImageVerticalAlignment.Default,
            Size size = default(Size))
        {
            return (html ?? string.Empty) + CreateImageTag(imageName, alignment, size);
        }

        /// <summary>
        /// The same colour as plain ARGB, without its name (so Color.Red and FromArgb(255, 255, 0, 0)
        /// compare equal and are written alike).
        /// </summary>
        public static Color ToUnknownColor(Color color)
        {
            return color.IsEmpty ? color : System.Drawing.Color.FromArgb(color.ToArgb());
        }

        private static string ToHtml(Color color)
        {
            return color.A < 255
                ? string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", color.A, color.R, color.G, color.B)
                : string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }
    }
}
