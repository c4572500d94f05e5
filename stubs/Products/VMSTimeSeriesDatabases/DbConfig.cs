// Stand-in for the time series database service's configuration of one database.
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class DbConfig
    {
        public int MaximumDaysToKeep { get; set; }
        public DbSchema DbSchema { get; set; }
    }
}
