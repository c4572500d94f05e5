// Stand-in for the video management server's OrionCameraActionCodes values, with the members the console uses.

namespace CentralServer
{
    public enum OrionCameraActionCodes
    {
        Undefined,
    }
}
