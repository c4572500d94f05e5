/*
 * Grid row for an 'ElementItem' element, labelled with its qualified name and keeping its Name
 * attribute. The static factory also appends that attribute to the labels and returns it together
 * with the node.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public sealed class XmlGridNodeElementItem : XmlGridElement
    {
        public XmlGridNodeElementItem(XElement xElement, IXmlNamespaceResolver namespaceManager) : base(xElement)
        {
            // Only the local name is checked, so any namespace is accepted.
            if (xElement.Name.LocalName != "ElementItem")
            {
                throw new InvalidOperationException($"Element is '{xElement.Name.LocalName}', expected 'ElementItem'");
            }

            // Null when no attribute has the local name 'Name'; the first match wins.
            var nameAttribute = xElement.Attributes().FirstOrDefault(x => x.Name.LocalName == "Name");

            NameAttribute = nameAttribute;

            AddName(xElement, namespaceManager);
        }

        public XAttribute NameAttribute { get; }

        public static (XmlGridNodeElementItem xmlGridNodeElementItem, XAttribute[] attributes) AddXmlGridNodeSimpleItem(XElement xElement, IXmlNamespaceResolver namespaceManager)
        {
            var nameAttribute = xElement.Attributes().FirstOrDefault(x => x.Name.LocalName == "Name");

            var node = new XmlGridNodeElementItem(xElement, namespaceManager);

            node.AddAttribute(nameAttribute, namespaceManager);

            return (node, new[] { nameAttribute });
        }
    }
}
