// Stand-in for the video management server's DeviceStatus data, with the members the console uses.

namespace CentralServer
{
    public class DeviceStatus
    {
        public int ConfigurationUpdateResult { get; set; }

        public string ConfigurationUpdateResultText { get; set; }

        public int ResourceId { get; set; }
    }
}
