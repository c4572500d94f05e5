using System.Collections.Generic;

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// The entries a journal query returned.
    /// </summary>
    public class AuditRecordsResult
    {
        public List<AuditRecord> Records { get; set; } = new List<AuditRecord>();
    }
}
