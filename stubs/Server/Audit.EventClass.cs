// Stand-in for the video management server's audit event classes: the group an audit event belongs to.

namespace CentralServer.Audit
{
    public enum EventClass
    {
        Unspecified,
        Configuration,
        Error,
        Info,
        Operator,
        Security,
        Server,
        ServerEvents,
        Storage,
        System,
        UserEvents,
        Warning,
    }
}
