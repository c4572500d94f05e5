using System.Collections.Generic;

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// The journal entries a cached read returned, and how many of them earlier reads had
    /// delivered already.
    /// </summary>
    public class AuditJournalTable
    {
        public List<AuditRecord> Records { get; set; } = new List<AuditRecord>();

        public int FromCache { get; set; }
    }
}
