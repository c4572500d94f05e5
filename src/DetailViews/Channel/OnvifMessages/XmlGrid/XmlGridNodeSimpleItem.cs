/*
 * Grid row for a 'SimpleItem' element that keeps its Name and Value attributes. The constructor
 * labels it with the element name only. The static factory then appends Name and then Value to the
 * labels and returns the attributes in that same order.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public sealed class XmlGridNodeSimpleItem : XmlGridElement
    {
        public XmlGridNodeSimpleItem(XElement xElement, IXmlNamespaceResolver namespaceManager) : base(xElement)
        {
            if (xElement.Name.LocalName != "SimpleItem")
            {
                throw new InvalidOperationException($"Element is '{xElement.Name.LocalName}', expected 'SimpleItem'");
            }

            // Each lookup matches the local name only, takes the first match and is null when the
            // attribute is absent.
            var nameAttribute = xElement.Attributes().FirstOrDefault(x => x.Name.LocalName == "Name");
            var valueAttribute = xElement.Attributes().FirstOrDefault(x => x.Name.LocalName == "Value");

            NameAttribute = nameAttribute;
            ValueAttribute = valueAttribute;

            AddName(xElement, namespaceManager);
        }

        public XAttribute NameAttribute { get; }
        public XAttribute ValueAttribute { get; }

        public static (XmlGridNodeSimpleItem xmlGridNodeSimpleItem, XAttribute[] attributes) AddXmlGridNodeSimpleItem(XElement xElement, IXmlNamespaceResolver namespaceManager)
        {
            var simpleItemNode = new XmlGridNodeSimpleItem(xElement, namespaceManager);

            // Name comes before Value, so Name="State" Value="true" gives 'tt:SimpleItem @Name :
            // State @Value : true'.
            simpleItemNode.AddAttribute(simpleItemNode.NameAttribute, namespaceManager);
            simpleItemNode.AddAttribute(simpleItemNode.ValueAttribute, namespaceManager);

            return (simpleItemNode, new[] { simpleItemNode.NameAttribute, simpleItemNode.ValueAttribute });
        }
    }
}
