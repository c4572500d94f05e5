// Stand-in for the video management server's AccessControlSeverities values, with the members the console uses.

namespace CentralServer
{
    public enum AccessControlSeverities
    {
        None,
    }
}
