// Stand-in for the video management server's ClientUnitType values, with the members the console uses.

namespace CentralServer
{
    public enum ClientUnitType
    {
        WebPage,
        VideoWall,
    }
}
