// Stand-in for the time series database service's configuration of one database.
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class DbConfig
    {
        /// <summary>
        /// How far back data may still be written; null for the database's default.
        /// </summary>
        public TimeSpan? WritableInterval { get; set; }

        public int MaximumDaysToKeep { get; set; }
        public DbSchema DbSchema { get; set; }
    }
}
