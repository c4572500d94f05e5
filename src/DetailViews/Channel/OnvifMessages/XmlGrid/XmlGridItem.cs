/*
 * Holds the common state for one row of the XML grid: a plain Text label and a colored HtmlText
 * label, a parent link, and XPath and value slots. Subclasses build both labels by calling AddName
 * and AddAttribute. Each call appends one segment to each string, separated by a space, so the
 * order of the calls sets the order of the label.
 */
using Csc.Infrastructure.Tools;
using System.Xml;
using System.Xml.Linq;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public abstract class XmlGridItem
    {
        /// <summary>
        /// Each item gets its own new object as Id, so ids differ by reference unless a subclass
        /// sets its own.
        /// </summary>
        public virtual object Id { get; protected set; } = new object();
        public virtual string HtmlText { get; set; }
        public virtual string Text { get; set; }
        /// <summary>
        /// Null for a root item, because ParentItem is then null.
        /// </summary>
        public virtual object ParentId => ParentItem?.Id;
        public XmlGridItem ParentItem { get; set; }
        public string LocalXPath { get; set; }
        public string FullXPath { get; set; }
        public string ValueXPath { get; set; }
        public string Value { get; set; }
        public string ShortDisplayName { get; set; }
        public virtual bool IsAllowed { get; set; }

        protected void AddAttribute(XAttribute xAttribute, IXmlNamespaceResolver namespaceManager)
        {
            // A space is added only after existing content, so the first segment has no leading
            // space.
            if (string.IsNullOrEmpty(Text) == false)
            {
                Text += " ";
            }

            if (string.IsNullOrEmpty(HtmlText) == false)
            {
                HtmlText += " ";
            }

            string prefix = null;
            string prefixWithColon = null;

            var xmlNode = xAttribute.Parent;

            if (xmlNode != null)
            {
                // The prefix comes from declarations in scope on the parent element; if none is
                // found, the resolver's prefix for the parent element's namespace is used. An
                // attribute with no parent keeps a null prefix and an empty colon part.
                prefix = xmlNode.GetPrefixOfNamespace(xAttribute.Name.Namespace) ?? namespaceManager.LookupPrefix(xmlNode.Name.Namespace.NamespaceName);
                prefixWithColon = string.IsNullOrEmpty(prefix) ? "" : prefix + ":";
            }

            if (xAttribute.IsNamespaceDeclaration)
            {
                Text += xAttribute.Name.LocalName + " : " + xAttribute.Value;
                HtmlText += DxHtmlTools.Color(DxHtmlTools.EscapeHtmlTags(prefixWithColon) ?? "", System.Drawing.Color.LightGray) +
                            DxHtmlTools.Color(DxHtmlTools.EscapeHtmlTags(xAttribute.Name.LocalName), System.Drawing.Color.DarkOrange) +
                            ": " + xAttribute.Value;
            }
            else
            {
                Text += "@" + prefixWithColon + xAttribute.Name.LocalName + " : " + xAttribute.Value;
                HtmlText += DxHtmlTools.Color("@", System.Drawing.Color.DarkOrange) + DxHtmlTools.Color(DxHtmlTools.EscapeHtmlTags(prefixWithColon) ?? "", System.Drawing.Color.LightGray) +
                            DxHtmlTools.Color(DxHtmlTools.EscapeHtmlTags(xAttribute.Name.LocalName), System.Drawing.Color.DarkOrange) +
                            ": " + xAttribute.Value;
            }
        }

        /// <summary>
        /// Appends the element's qualified name, such as 'tt:SimpleItem', to Text, and a gray
        /// prefix with a blue local name to HtmlText.
        /// </summary>
        protected void AddName(XElement xElement, IXmlNamespaceResolver namespaceManager)
        {
            // An element in no namespace gets no prefix. Otherwise declarations in scope are tried
            // first, then the resolver, then an empty prefix.
            var prefix = xElement.Name.NamespaceName == "" ? "" : xElement.GetPrefixOfNamespace(xElement.Name.Namespace) ?? namespaceManager.LookupPrefix(xElement.Name.Namespace.NamespaceName) ?? "";
            var prefixWithColon = string.IsNullOrEmpty(prefix) ? "" : prefix + ":";

            if (string.IsNullOrEmpty(Text) == false)
            {
                Text += " ";
            }
            Text += prefixWithColon + xElement.Name.LocalName;

            if (string.IsNullOrEmpty(HtmlText) == false)
            {
                HtmlText += " ";
            }
            
            HtmlText += DxHtmlTools.Color(DxHtmlTools.EscapeHtmlTags(prefixWithColon) ?? "", System.Drawing.Color.LightGray) +
                        DxHtmlTools.Color(DxHtmlTools.EscapeHtmlTags(xElement.Name.LocalName), System.Drawing.Color.Blue);
        }
    }
}
