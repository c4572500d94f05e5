// Stand-in for the schema as clients of a time series database see it: tables by their aliases with the fields' aliases.
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class DataSchema
    {
        public List<DbTable> Tables { get; set; } = new List<DbTable>();
    }
}
