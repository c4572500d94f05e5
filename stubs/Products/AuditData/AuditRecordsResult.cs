// Stand-in for the audit service's reply to a record query.
using System;
using System.Collections.Generic;

namespace AuditData
{
    public class AuditRecordsResult
    {
        public List<AuditRecord> Records { get; set; } = new List<AuditRecord>();

        public List<AuditRecord> AuditRecords
        {
            get { return Records; }
            set { Records = value; }
        }

    }
}
