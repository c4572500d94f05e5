using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.ImportExport
{
    /// <summary>
    /// One message handler offered for export or import, with whether it is ticked.
    /// </summary>
    public sealed class MessageHandlerListItem : PropertyChangedNotifier
    {
        private CheckState _checkState;

        public MessageHandler MessageHandler { get; set; }

        /// <summary>
        /// The handler's name, shown in the list.
        /// </summary>
        public string Name => MessageHandler?.Name;

        public CheckState CheckState
        {
            get { return _checkState; }
            set { SetProperty(ref _checkState, value); }
        }
    }
}
