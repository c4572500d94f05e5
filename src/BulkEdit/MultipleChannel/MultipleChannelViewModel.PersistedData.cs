using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel
{
    public partial class MultipleChannelViewModel
    {
        /// <summary>
        /// Reads the devices and channels stored on the server again into the session's cache,
        /// from which the channel pages take the titles they keep unique.
        /// </summary>
        private void RefreshPersistedData()
        {
            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.Device, CSObjectTypes.DeviceChannel });
        }
    }
}
