// Stand-in for a field (column) of a time series database table.
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class DbField
    {
        public string Id { get; set; }
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        public string Alias { get; set; }
        public string DisplayName { get; set; }
        public string Title { get; set; }
        public DataType DataType { get; set; }
        public bool IsReference { get; set; }
        public bool IsSystem { get; set; }
    }
}
