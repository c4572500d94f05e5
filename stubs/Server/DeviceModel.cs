// Stand-in for the video management server's device model: a kind of device the server can run, with what it can
// do.

namespace CentralServer
{
    public class DeviceModel
    {
        public int Id { get; set; }

        public string Title { get; set; }

        public DeviceModelCapabilities Capabilities { get; set; }
    }
}
