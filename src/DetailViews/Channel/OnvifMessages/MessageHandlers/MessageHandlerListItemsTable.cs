/*
 * Grid view model for MessageHandlerListItem rows that passes null to its base.
 */
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    public class MessageHandlerListItemsTable : BaseGridViewModel<MessageHandlerListItem>
    {
        public MessageHandlerListItemsTable() : base( null ) { }
    }
}
