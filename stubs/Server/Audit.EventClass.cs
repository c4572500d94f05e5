// Stand-in for the video management server's audit event classes: the group an audit event belongs to (the number
// a journal entry stores).
// A member whose name is not plain words describes itself ([Description]), as the console's formatter reads.

using System.ComponentModel;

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
        [Description("Server events")]
        ServerEvents = 7,
        [Description("User events")]
        UserEvents = 8,
        Info = 9,
        Warning = 10,
        Error = 11,
    }
}
