using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.ImportExport
{
    /// <summary>
    /// The dialog where the user ticks the message handlers to export or import; the caller fills
    /// <see cref="ItemsTable"/> and, when the dialog is accepted, takes the ticked items.
    /// </summary>
    public class UserEventsDialogViewModel : DialogViewModel
    {
        public UserEventsDialogViewModel()
        {
            Caption = "User events";
            ItemsTable = new BaseGridViewModel<MessageHandlerListItem>();
            OkCommand = new HardCommand(() => Close(true));
            CancelCommand = new HardCommand(() => Close(false));
        }

        public BaseGridViewModel<MessageHandlerListItem> ItemsTable { get; }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }
    }
}
