/*
 * Carries the editable description of one database field as plain auto-properties on a
 * ChangeableViewModel base. The setters do no checking and raise no notifications of their own.
 */
using VMSTimeSeriesDatabases.Serialization;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    public class DbFieldViewModel : ChangeableViewModel
    {
        public string DisplayName { get; set; }
        public string ColumnAlias { get; set; }
        public DataType DataType { get; set; }
        public string Uid { get; set; }
        public bool IsSystem { get; set; }
        public bool IsList { get; set; }
        public string TableName { get; set; }
        public bool IsNew { get; set; }
        public bool IsPersisted { get; set; }
        public bool IsHidden { get; set; }
        public bool IsMapping { get; set; }
    }
}
