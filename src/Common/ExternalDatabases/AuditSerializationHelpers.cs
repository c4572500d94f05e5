/*
 * Converts between the serialization layer's DatabaseType and this namespace's DatabaseType. Both
 * directions are extension methods named ToDatabaseType, and the receiver's type picks the
 * direction. The two directions differ on values they do not recognise, so a value that is not
 * mapped cannot make a round trip.
 */
using System;

namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
    public static class AuditSerializationHelpers
    {
        /// <summary>
        /// Any value without a case here, including any added later to the serialization enum,
        /// quietly becomes None instead of throwing.
        /// </summary>
        public static DatabaseType ToDatabaseType(this VMSManagedDatabases.Serialization.DatabaseType databaseType)
        {
            switch (databaseType)
            {
                case VMSManagedDatabases.Serialization.DatabaseType.PostgreSql:
                    return DatabaseType.PostgreSql;
                case VMSManagedDatabases.Serialization.DatabaseType.MySql:
                    return DatabaseType.MySql;
                case VMSManagedDatabases.Serialization.DatabaseType.SqlServer:
                    return DatabaseType.SqlServer;
                case VMSManagedDatabases.Serialization.DatabaseType.Sqlite:
                    return DatabaseType.Sqlite;
                case VMSManagedDatabases.Serialization.DatabaseType.BuiltIn:
                    return DatabaseType.BuiltIn;
                default:
                    return DatabaseType.None;
            }
        }

        /// <summary>
        /// None or any other value without a case throws ArgumentOutOfRangeException, so None read
        /// in by the method above cannot be written back out.
        /// </summary>
        public static VMSManagedDatabases.Serialization.DatabaseType ToDatabaseType(this DatabaseType databaseType)
        {
            switch (databaseType)
            {
                case DatabaseType.PostgreSql:
                    return VMSManagedDatabases.Serialization.DatabaseType.PostgreSql;
                case DatabaseType.MySql:
                    return VMSManagedDatabases.Serialization.DatabaseType.MySql;
                case DatabaseType.SqlServer:
                    return VMSManagedDatabases.Serialization.DatabaseType.SqlServer;
                case DatabaseType.Sqlite:
                    return VMSManagedDatabases.Serialization.DatabaseType.Sqlite;
                case DatabaseType.BuiltIn:
                    return VMSManagedDatabases.Serialization.DatabaseType.BuiltIn;
                default:
                    throw new ArgumentOutOfRangeException(nameof(databaseType), databaseType, null);
            }
        }
    }
}
