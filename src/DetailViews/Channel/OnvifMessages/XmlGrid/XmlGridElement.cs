/*
 * Base for grid items built from an XElement; the element passed in is kept as XElement.
 */
using System.Xml.Linq;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public abstract class XmlGridElement : XmlGridItem
    {
        public XmlGridElement(XElement xElement)
        {
            XElement = xElement;
        }

        public XElement XElement { get; }
    }
}
