// Stand-in for the video management server's request operations: create, change or delete an object.

namespace CentralServer
{
    public enum RequestOperationType
    {
        New = 1,
        NEW = New,
        Create = New,
        CREATE = New,
        CreateValue = New,
        Insert = New,
        Add = New,
        Update = 2,
        Edit = Update,
        Delete = 3,
        DELETE = Delete,
        DeleteValue = Delete,
        Destroy = Delete,
    }
}
