/*
 * Grid row for a text node: Text puts '#text: ' before the value, while HtmlText shows the escaped
 * value alone.
 */
using Csc.Infrastructure.Tools;
using System.Xml.Linq;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public sealed class XmlGridNodeText : XmlGridItem
    {
        public XmlGridNodeText(XText xText)
        {
            Text = $"#text: {xText.Value}";
            HtmlText = DxHtmlTools.EscapeHtmlTags(xText.Value ?? "");
        }
    }
}
