// Stand-in for the database service's result of a command: Success (0), or the error code of the failure.

namespace VMSManagedDatabases.Serialization
{
    public enum CommandResult
    {
        Success = 0,
    }
}
