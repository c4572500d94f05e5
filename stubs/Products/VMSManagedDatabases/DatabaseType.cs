// Stand-in for the kinds of external database the database service can use.
using System;
using System.Collections.Generic;

namespace VMSManagedDatabases.Serialization
{
    public enum DatabaseType
    {
        // a configuration that names no kind (as a new one, or one the console saved with none) has none
        None, BuiltIn, SqlServer, PostgreSql, MySql, Sqlite
    }
}
