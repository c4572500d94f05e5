// Stand-in for the video management server's audit event classes: the group an audit event belongs to (the number
// a journal entry stores).

namespace CentralServer.Audit
{
    public enum EventClass
    {
        Unspecified = 0,
        System = 1,
        Storage = 2,
        Security = 3,
        Configuration = 4,
        Operator = 5,
        Server = 6,
        ServerEvents = 7,
        UserEvents = 8,
        Info = 9,
        Warning = 10,
        Error = 11,
    }
}
