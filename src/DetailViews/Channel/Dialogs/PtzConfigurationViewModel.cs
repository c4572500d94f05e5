using System.Threading;
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel.Dialogs
{
    /// <summary>
    /// The PTZ side of <see cref="PtzDialogViewModel"/>: the channel whose PTZ is shown beside its
    /// live video, and the token that ends the dialog's work when the owner page closes.
    /// </summary>
    public class PtzConfigurationViewModel : ViewModel
    {
        public PtzConfigurationViewModel(DeviceChannel channel, CancellationToken cancellationToken)
        {
            Channel = channel;
            CancellationToken = cancellationToken;
        }

        public DeviceChannel Channel { get; }

        public CancellationToken CancellationToken { get; }
    }
}
