/*
 * Wraps one serialized Attribute as a tree row of kind Attribute, reading Text and XPath from the
 * attribute on every access. The row nests under the row whose Id is
 * MessageHandlerElementListItemType.Attributes and shows the Variables icon.
 */
using Csc.Data;
using Attribute = VMSManagedDevices.Serialization.Data.Attribute;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements
{
    /// <summary>
    /// An attribute of the message handler, shown under the attributes header.
    /// </summary>
    public class AttributeListItem : MessageHandlerElementListItem
    {
        public AttributeListItem(Attribute attribute)
            : base(MessageHandlerElementListItemType.Attribute)
        {
            Attribute = attribute;
        }

        public Attribute Attribute { get; }

        public override object ParentId => MessageHandlerElementListItemType.Attributes;

        public override string Text => Attribute.Name;

        public override string XPath => Attribute.XPath;

        public override ImageType ImageType => ImageType.Variables;
    }
}
