/*
 * Bundles an audit records filter with the source database and server id it applies to.
 */
using AuditData = Csc.Data.AuditRecords;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    public class AuditQuery
    {
        public AuditData.AuditRecordsFilter Filter { get; set; }
        public AuditData.SourceDatabase Database { get; set; }
        public int ServerId { get; set; }
    }
}
