// Stand-in for the video management server's NetworkDevicesSearchDevice: a device a search found.

using System.Collections.Generic;

namespace CentralServer
{
    public class NetworkDevicesSearchDevice
    {
        public string Address { get; set; }

        public string Description { get; set; }

        public string HardwareId { get; set; }

        public List<NetworkDevicesSearchDeviceModel> Models { get; set; } = new List<NetworkDevicesSearchDeviceModel>();

        public List<string> Vendors { get; set; } = new List<string>();
    }
}
