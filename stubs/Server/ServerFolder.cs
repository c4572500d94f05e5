// Stand-in for the video management server's ServerFolder values, with the members the console uses.

namespace CentralServer
{
    public enum ServerFolder
    {
        Config,
    }
}
