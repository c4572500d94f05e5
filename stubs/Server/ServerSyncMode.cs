// Stand-in for the video management server's ServerSyncMode values, with the members the console uses.

namespace CentralServer
{
    public enum ServerSyncMode
    {
        Full,
        Selective,
    }
}
