// Stand-in for what the database service found in an external database's schema.
using System;
using System.Collections.Generic;

namespace VMSManagedDatabases.Serialization
{
    public class DatabaseInfo
    {
        public bool IsValid { get; set; }
        public bool CanCreate { get; set; }
    }
}
