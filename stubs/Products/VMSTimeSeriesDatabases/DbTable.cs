// Stand-in for a table of a time series database schema.
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class DbTable
    {
        public string Name { get; set; }
        public string Alias { get; set; }
        public string DisplayName { get; set; }
        public List<DbField> Fields { get; set; } = new List<DbField>();
    }
}
