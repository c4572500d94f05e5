using Csc.Data;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements
{
    /// <summary>
    /// A value the message handler reads from a message, shown under the attributes header.
    /// </summary>
    public class ValueListItem : MessageHandlerElementListItem
    {
        public ValueListItem(Value value)
            : base(MessageHandlerElementListItemType.Value)
        {
            Value = value;
        }

        public Value Value { get; }

        public override object ParentId => MessageHandlerElementListItemType.Attributes;

        public override string Text => Value.Name;

        public override string XPath => Value.XPath;

        public override ImageType ImageType => ImageType.Variables;
    }
}
