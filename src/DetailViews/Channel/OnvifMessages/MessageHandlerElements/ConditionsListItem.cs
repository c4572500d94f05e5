/*
 * The header row for conditions: its Id is MessageHandlerElementListItemType.Conditions, the value
 * each condition row gives as ParentId, so conditions nest under this fixed-text folder row.
 */
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements
{
    /// <summary>
    /// The header row above the handler's conditions.
    /// </summary>
    public class ConditionsListItem : MessageHandlerElementListItem
    {
        public ConditionsListItem()
            : base(MessageHandlerElementListItemType.Conditions)
        {
        }

        public override object Id => MessageHandlerElementListItemType.Conditions;

        public override string Text => "Conditions";

        public override ImageType ImageType => ImageType.Folder;
    }
}
