/*
 * Grid row for a single XML attribute; its Text and HtmlText come entirely from AddAttribute, for
 * example '@Name : x'.
 */
using Csc.Infrastructure.Tools;
using System.Xml;
using System.Xml.Linq;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public sealed class XmlGridNodeAttribute : XmlGridItem
    {
        public XmlGridNodeAttribute(XAttribute xAttribute, IXmlNamespaceResolver namespaceManager)
        {
            AddAttribute(xAttribute, namespaceManager);
        }
    }
}
