using Garvanex.Shell.Views.TableViews.Audit;

namespace Csc.Data
{
    /// <summary>
    /// Reads what a query names from the databases of the current session's server.
    /// </summary>
    public static class Database
    {
        public static AuditQueryReader For(AuditQuery query)
        {
            return new AuditQueryReader(query);
        }
    }
}
