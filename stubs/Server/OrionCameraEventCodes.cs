// Stand-in for the video management server's OrionCameraEventCodes values, with the members the console uses.

namespace CentralServer
{
    public enum OrionCameraEventCodes
    {
        Unknown,
    }
}
