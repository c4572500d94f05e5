// Stand-in for the commands the database service runs on an external database.
using System;
using System.Collections.Generic;

namespace VMSManagedDatabases.Serialization
{
    public enum DatabaseCommandRequestType
    {
        Test, ConnectionTest, CreateSchema, Reset, TestConnection, TestDatabaseConfiguration, CreateDatabaseSchema, ResetDatabaseSchema, UseDatabaseSchema
    }
}
