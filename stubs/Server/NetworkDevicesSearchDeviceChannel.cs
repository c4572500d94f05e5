// Stand-in for the video management server's NetworkDevicesSearchDeviceChannel: a channel a found device offers.

namespace CentralServer
{
    public class NetworkDevicesSearchDeviceChannel
    {
        public int Index { get; set; }

        public string IndexData { get; set; }
    }
}
