using System.Collections.Generic;
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    /// <summary>
    /// What the copy-devices wizard starts from: the session's cached devices and channels, and the devices already
    /// listed in its grids (each with its channels and the other objects it owns).
    /// </summary>
    public class CopyMultipleDeviceParams
    {
        /// <summary>
        /// The persisted objects; only devices and channels found here count as persisted.
        /// </summary>
        public EntitySet DataCache { get; set; } = new EntitySet();

        public List<DeviceItem> Devices { get; set; } = new List<DeviceItem>();

        /// <summary>
        /// Parameters over a copy of the session's cached devices and channels, with no device listed yet.
        /// </summary>
        public static CopyMultipleDeviceParams FromSession()
        {
            return new CopyMultipleDeviceParams
            {
                DataCache = Globals.CurrentSession.DataReader.DeepCopyCache(new[] { CSObjectTypes.Device, CSObjectTypes.DeviceChannel })
            };
        }

        /// <summary>
        /// A listed device with its channels and the objects it owns.
        /// </summary>
        public class DeviceItem
        {
            public Device Device { get; set; }

            public List<DeviceChannel> Channels { get; set; } = new List<DeviceChannel>();

            public List<ICSObject> SerializableModelItems { get; set; } = new List<ICSObject>();
        }
    }
}
