// Stand-in for the video management server's DeviceDigitalState values, with the members the console uses.

namespace CentralServer
{
    public enum DeviceDigitalState
    {
        States,
    }
}
