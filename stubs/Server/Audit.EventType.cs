// Stand-in for the video management server's audit event types: what an audit journal record reports.

namespace CentralServer.Audit
{
    public enum EventType
    {
        None,
        Unspecified,
    }
}
