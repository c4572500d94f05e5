// Stand-in for the video management server's ServerCloudStatus values, with the members the console uses.

namespace CentralServer
{
    public enum ServerCloudStatus
    {
        None,
    }
}
