using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements
{
    /// <summary>
    /// Grid model over the rows of the message handler's element list.
    /// </summary>
    public class MessageHandlerElementListItemTable : BaseGridViewModel<MessageHandlerElementListItem>
    {
    }
}
