using System;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data.AuditRecords;
using Garvanex.Shell.Views.TableViews.Audit;

namespace Csc.Data
{
    /// <summary>
    /// Runs an audit query on the current session: its filter on its source database. An
    /// external database of no server (ServerId 0) gives a null result.
    /// </summary>
    public class AuditQueryReader
    {
        private readonly AuditQuery _query;

        public AuditQueryReader(AuditQuery query)
        {
            _query = query ?? throw new ArgumentNullException(nameof(query));
        }

        public Task<AuditRecordsResult> GetAllAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (_query.Database == SourceDatabase.External && _query.ServerId == 0)
            {
                return Task.FromResult<AuditRecordsResult>(null);
            }

            return Session.CurrentDataManager.GetAuditRecordsAsync(_query.Filter, _query.Database, cancellationToken);
        }
    }
}
