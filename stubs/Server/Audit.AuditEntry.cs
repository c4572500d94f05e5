// Stand-in for one entry of the video management server's audit journal, as the server keeps it: when (OLE
// Automation date, server time), what (class, subclass, event), who (user, address, connection), the result code
// (0 = success), the object it is about (kind, id, title) and, for a problem, its text.

namespace CentralServer.Audit
{
    public class AuditEntry
    {
        public long Id { get; set; }

        public double Timestamp { get; set; }

        public EventClass Class { get; set; }

        public EventSubclass Subclass { get; set; }

        public EventType Event { get; set; }

        public int ServerId { get; set; }

        public int UserId { get; set; }

        public string UserName { get; set; }

        public string RemoteAddress { get; set; }

        public UserConnectionTypes ConnectionType { get; set; }

        public int Result { get; set; }

        public CSObjectTypes ObjectType { get; set; }

        public int ObjectId { get; set; }

        public string ObjectTitle { get; set; }

        public string ProblemText { get; set; }

        public AuditEntry Clone()
        {
            return (AuditEntry)MemberwiseClone();
        }
    }
}
