using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data.AuditRecords;

namespace Csc.Data
{
    /// <summary>
    /// Reads of a session that remember what they delivered (<see cref="Cache"/>), and report a
    /// failed read as a result instead of throwing.
    /// </summary>
    public class CachingServices
    {
        private readonly DataManager _dataManager;

        public CachingServices(DataManager dataManager)
        {
            _dataManager = dataManager ?? throw new ArgumentNullException(nameof(dataManager));
        }

        /// <summary>
        /// The audit journal entries delivered by the reads so far.
        /// </summary>
        public AuditRecordsCache Cache { get; } = new AuditRecordsCache();

        /// <summary>
        /// Runs the read; a failure (not a cancellation) comes back in the result's Error.
        /// </summary>
        public async Task<CachingResult<T>> ExecuteWithErrorProcessingAsync<T>(Func<CachingServices, Task<T>> call)
        {
            if (call == null)
            {
                throw new ArgumentNullException(nameof(call));
            }

            try
            {
                return new CachingResult<T> { Value = await call(this).ConfigureAwait(false) };
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                return new CachingResult<T> { Error = e };
            }
        }

        /// <summary>
        /// The entries of the server's journal that the filter asks for; FromCache counts those
        /// an earlier read delivered already.
        /// </summary>
        public async Task<AuditJournalTable> GetAuditJournalTableAsync(AuditRecordsFilter filter, AllOrNoneOptions options, CancellationToken cancellationToken)
        {
            var result = await _dataManager.GetAuditRecordsAsync(filter, SourceDatabase.LocalServer, cancellationToken).ConfigureAwait(false);
            Cache.AddRead(result.Records);
            return new AuditJournalTable
            {
                Records = result.Records,
                FromCache = result.Records.Count(Cache.IsInCache)
            };
        }
    }
}
