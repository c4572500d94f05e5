using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery
{
    public partial class DeviceAutoDiscoveryViewModel
    {
        private static readonly CSObjectTypes[] PersistedTypes = { CSObjectTypes.Device, CSObjectTypes.DeviceChannel };

        /// <summary>
        /// Reads the devices and channels stored on the server again and keeps a copy of them in
        /// PersistedSet, against which the titles of the found ones are checked.
        /// </summary>
        private void RefreshPersistedData()
        {
            var dataReader = Globals.CurrentSession.DataReader;
            dataReader.Refresh(PersistedTypes);
            PersistedSet = dataReader.CopyCache(PersistedTypes);
        }
    }
}
