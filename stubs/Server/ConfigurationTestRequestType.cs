// Stand-in for the video management server's ConfigurationTestRequestType values: what a request to the external
// database service asks for.

namespace CentralServer
{
    public enum ConfigurationTestRequestType
    {
        General,
        TestDatabaseConnection,
        CreateSchema,
        ExecuteDatabaseCommand,
    }
}
