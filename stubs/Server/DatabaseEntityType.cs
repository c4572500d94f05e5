// Stand-in for the video management server's kinds of entity a query reads.

namespace CentralServer
{
    public enum DatabaseEntityType
    {
        Resource,
    }
}
