// Stand-in for the kinds of external database the database service can use.
using System;
using System.Collections.Generic;

namespace VMSManagedDatabases.Serialization
{
    public enum DatabaseType
    {
        BuiltIn, SqlServer, PostgreSql, MySql, Sqlite
    }
}
