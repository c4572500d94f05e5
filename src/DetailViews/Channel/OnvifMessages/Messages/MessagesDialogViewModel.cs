/*
 * Backs a Messages dialog around a MessageHandlersViewModel. The message context is reached
 * through that view model, so both work on the same MessagesContextViewModel, and CloseCommand
 * closes the dialog.
 */
using System.Drawing;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
  public class MessagesDialogViewModel : DialogViewModel
  {
    public ICommand CloseCommand { get; }

    public MessagesContextViewModel MessagesContext => MessageHandlersViewModel.MessagesContext;

    public MessageHandlersViewModel MessageHandlersViewModel { get; }

    public override Bitmap IconBitmap => (Bitmap)ImageHelper.GetImage16(Csc.Data.ImageType.Messages);

    public MessagesDialogViewModel(MessageHandlersViewModel messageHandlersContext)
    {
      MessageHandlersViewModel = messageHandlersContext;
      CloseCommand = new HardCommand(ExecuteCloseCommand);

      Caption = "Messages";
    }

    /// <summary>
    /// Can be overridden; the base version closes with a true result.
    /// </summary>
    protected virtual void ExecuteCloseCommand() => Close(true);
  }
}
