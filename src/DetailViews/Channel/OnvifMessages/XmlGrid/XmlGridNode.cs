/*
 * Grid row for a plain XML element, labelled with its prefixed name.
 */
using System.Xml.Linq;
using Csc.Infrastructure.Tools;
using System.Drawing;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public sealed class XmlGridNode : XmlGridElement
    {
        public XmlGridNode(XElement xElement) : base(xElement)
        {
            // Unlike AddName, this consults no resolver: a namespace with no declaration in scope
            // on the element gives no prefix.
            var prefix = xElement.Name.NamespaceName == "" ? "" : xElement.GetPrefixOfNamespace(xElement.Name.Namespace) ?? "";
            var prefixWithColon = string.IsNullOrEmpty(prefix) ? "" : prefix + ":";

            // The labels start empty, so the result is just the name, such as 'tt:Message'.
            Text += prefixWithColon + xElement.Name.LocalName;

            HtmlText += DxHtmlTools.Color(DxHtmlTools.EscapeHtmlTags(prefixWithColon) ?? "", Color.LightGray) +
                        DxHtmlTools.Color(DxHtmlTools.EscapeHtmlTags(xElement.Name.LocalName), Color.Blue);
        }
    }
}
