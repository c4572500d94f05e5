using System.Collections.Generic;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.ImportExport
{
    /// <summary>
    /// The content of a user events file: the message handlers exported from a channel.
    /// </summary>
    public class UserDefinedEventsConfigurationExport
    {
        public List<MessageHandler> MessageHandlers { get; set; } = new List<MessageHandler>();
    }
}
