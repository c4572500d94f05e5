namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// One entry of a server's audit journal.
    /// </summary>
    public class AuditRecord
    {
        public long Id { get; set; }

        /// <summary>
        /// When it happened, as an OLE Automation date in server time.
        /// </summary>
        public double Timestamp { get; set; }

        /// <summary>
        /// The event class (a CentralServer.Audit.EventClass value).
        /// </summary>
        public int ClassId { get; set; }

        public int SubclassId { get; set; }

        /// <summary>
        /// The event (a CentralServer.Audit.EventType value).
        /// </summary>
        public int EventId { get; set; }

        /// <summary>
        /// The server that wrote the entry.
        /// </summary>
        public int ServerResourceId { get; set; }

        public string UserName { get; set; }

        public string RemoteAddress { get; set; }

        /// <summary>
        /// How the user was connected (a CentralServer.UserConnectionTypes value).
        /// </summary>
        public int ConnectionType { get; set; }

        /// <summary>
        /// The result code of what the entry reports; 0 for success.
        /// </summary>
        public int Result { get; set; }

        /// <summary>
        /// The kind of the object the entry is about (a CentralServer.CSObjectTypes value); 0 for none.
        /// </summary>
        public int ObjectType { get; set; }

        /// <summary>
        /// The id of the object the entry is about; 0 for none.
        /// </summary>
        public int ObjectId { get; set; }

        /// <summary>
        /// The object's title when the entry was written.
        /// </summary>
        public string ObjectTitle { get; set; }

        /// <summary>
        /// What went wrong, for an entry that reports a problem; entries the console itself
        /// reports start with "[Client".
        /// </summary>
        public string ProblemText { get; set; }
    }
}
