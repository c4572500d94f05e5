// Stand-in for the video management server's NetworkDevicesSearchDeviceModel: a model a found device answered as, with
// the driver, credentials, ports and channels that worked.

using System.Collections.Generic;

namespace CentralServer
{
    public class NetworkDevicesSearchDeviceModel
    {
        public string Driver { get; set; }

        public string ModelName { get; set; }

        public List<NetworkDevicesSearchCredential> Credentials { get; set; } = new List<NetworkDevicesSearchCredential>();

        public List<int> Ports { get; set; } = new List<int>();

        public List<NetworkDevicesSearchDeviceChannel> Channels { get; set; } = new List<NetworkDevicesSearchDeviceChannel>();
    }
}
