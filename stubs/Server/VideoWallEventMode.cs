// Stand-in for the video management server's VideoWallEventMode values, with the members the console uses.

namespace CentralServer
{
    public enum VideoWallEventMode
    {
        RefreshAll,
    }
}
