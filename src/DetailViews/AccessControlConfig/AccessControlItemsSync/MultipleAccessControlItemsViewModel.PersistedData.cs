using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync
{
    public partial class MultipleAccessControlItemsViewModel
    {
        /// <summary>
        /// Reads the access control items stored on the server (doors, partitions, zones and
        /// outputs) again into the session's cache, so the import compares against what is saved.
        /// </summary>
        private void RefreshPersistedData()
        {
            Globals.CurrentSession.DataReader.Refresh(new[]
            {
                CSObjectTypes.DoorConfig,
                CSObjectTypes.SecurityPartitionConfig,
                CSObjectTypes.SecurityZoneConfig,
                CSObjectTypes.SecurityOutputConfig
            });
        }
    }
}
