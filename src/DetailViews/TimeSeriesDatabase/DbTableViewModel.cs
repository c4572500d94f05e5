/*
 * Carries one database table's names and its new and persisted flags as plain auto-properties,
 * with no checking of their own.
 */
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    public class DbTableViewModel : ChangeableViewModel
    {
        public string TableName { get; set; }
        public string DisplayName { get; set; }
        public string TableAlias { get; set; }
        public bool IsNew { get; set; }
        public bool IsPersisted { get; set; }
    }
}
