/*
 * External database engine choices; None = 0 marks no choice.
 */
namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
    public enum DatabaseType
    {
        None = 0,

        SqlServer,

        PostgreSql,

        MySql,

        Sqlite,

        BuiltIn
    }
}
