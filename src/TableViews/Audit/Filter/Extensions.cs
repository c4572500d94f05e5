/*
 * Fetches audit records for an AuditQuery. Non-external databases are read through the current
 * session's data manager. External ones are read through the server connection named by ServerId,
 * which is kept referenced and connected during the call.
 */
using Csc.Data.AuditRecords;
using Csc.Data;
using Csc.Infrastructure.Extensions;
using static Csc.Infrastructure.Extensions.ContextSwitcher;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.TableViews.Audit.Filter;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter;

public static class Extensions
{
  #region Methods

  public static async Task<AuditRecordsResult> GetAuditRecordsResultAsync(this AuditQuery query, CancellationToken cancellationToken)
  {
    if (query.Database != SourceDatabase.External)
    {
      return await Globals.CurrentSession.DataManager.GetAuditRecordsAsync(query.Filter, query.Database, cancellationToken);
    }
    else if (query.ServerId != 0)
    {
      var server = await Globals.GetConnectionAsync(query.ServerId);
      // The reference taken here is held until the fetch completes and released when the using
      // block exits.
      using (server.UseRef())
      {
        await server.EnsureConnectionAsync(cancellationToken);
        return await server.DataManager.GetAuditRecordsAsync(query.Filter, query.Database, cancellationToken);
      }
    }
    // Reached only for an external query with ServerId 0; GetDataAsync shows this null as an empty
    // table.
    return null;
  }

  #endregion Methods
}
