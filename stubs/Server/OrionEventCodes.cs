// Stand-in for the video management server's OrionEventCodes values, with the members the console uses.

namespace CentralServer
{
    public enum OrionEventCodes
    {
        Undefined,
    }
}
