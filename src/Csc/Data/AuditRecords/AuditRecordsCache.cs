using System.Collections.Generic;

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// The ids of the journal entries the reads delivered. An entry is in the cache when a read
    /// before the latest one delivered it, so the latest read tells new entries from known ones.
    /// </summary>
    public class AuditRecordsCache
    {
        private readonly object _sync = new object();
        private readonly HashSet<long> _known = new HashSet<long>();
        private HashSet<long> _latest = new HashSet<long>();

        public bool IsInCache(AuditRecord record)
        {
            lock (_sync)
            {
                return record != null && _known.Contains(record.Id);
            }
        }

        internal void AddRead(IEnumerable<AuditRecord> records)
        {
            lock (_sync)
            {
                _known.UnionWith(_latest);
                _latest = new HashSet<long>();
                foreach (var record in records)
                {
                    _latest.Add(record.Id);
                }
            }
        }
    }
}
