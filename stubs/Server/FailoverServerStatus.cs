// Stand-in for the video management server's role of a server in failover.

namespace CentralServer
{
    public enum FailoverServerStatus
    {
        Standalone,
        FailoverInstance,
    }
}
