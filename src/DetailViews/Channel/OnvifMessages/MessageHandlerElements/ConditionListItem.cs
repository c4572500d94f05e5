/*
 * Wraps one serialized Condition as a tree row of kind Condition, reading its name and XPath from
 * the condition on each access. It places the row under the row whose Id is
 * MessageHandlerElementListItemType.Conditions, with the EventConditions icon.
 */
using Csc.Data;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements
{
    /// <summary>
    /// A condition of the message handler, shown under the conditions header.
    /// </summary>
    public class ConditionListItem : MessageHandlerElementListItem
    {
        public ConditionListItem(Condition condition)
            : base(MessageHandlerElementListItemType.Condition)
        {
            Condition = condition;
        }

        public Condition Condition { get; }

        public override object ParentId => MessageHandlerElementListItemType.Conditions;

        public override string Text => Condition.Name;

        public override string XPath => Condition.XPath;

        public override ImageType ImageType => ImageType.EventConditions;
    }
}
