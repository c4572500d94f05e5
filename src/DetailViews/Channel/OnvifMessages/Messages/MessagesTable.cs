/*
 * Grid view model whose rows are MessageListItem; it adds nothing to BaseGridViewModel beyond that
 * row type.
 */
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
  public class MessagesTable : BaseGridViewModel<MessageListItem>
  {
    public MessagesTable()
      : base()
    {
      
    }
  }
}
