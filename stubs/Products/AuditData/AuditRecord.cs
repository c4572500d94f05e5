// Stand-in for one record of the audit journal.
using System;
using System.Collections.Generic;

namespace AuditData
{
    public class AuditRecord
    {
        public long Id { get; set; }
        public double Timestamp { get; set; }
        public int ClassId { get; set; }
        public int SubclassId { get; set; }
        public int EventId { get; set; }
        public int ServerResourceId { get; set; }
        public int ConnectionType { get; set; }
        public int Result { get; set; }
        public string UserName { get; set; }
    }
}
