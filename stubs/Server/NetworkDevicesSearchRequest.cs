// Stand-in for the video management server's NetworkDevicesSearchRequest: what a device search scans and tries.

using System.Collections.Generic;

namespace CentralServer
{
    public class NetworkDevicesSearchRequest
    {
        public List<NetworkDevicesSearchCredential> Credentials { get; } = new List<NetworkDevicesSearchCredential>();

        public List<NetworkDevicesSearchIpRange> IpRanges { get; } = new List<NetworkDevicesSearchIpRange>();

        public List<int> Ports { get; } = new List<int>();

        /// <summary>
        /// False: only devices attached to the server are looked for, no address is scanned.
        /// </summary>
        public bool AllowNetworkDevicesSearch { get; set; }
    }
}
