// Stand-in for the database service's configuration of the external audit database.
using System;
using System.Collections.Generic;

namespace VMSManagedDatabases.Serialization
{
    public class AuditConfiguration
    {
        public DatabaseType DatabaseType { get; set; }
        public string ConnectionString { get; set; }
        public string Data { get; set; }
        public int MaxDaysToKeep { get; set; }
        public long MaxRecordsToKeep { get; set; }
    }
}
