// Stand-in for the video management server's MountTypes values, with the members the console uses.

namespace CentralServer
{
    public enum MountTypes
    {
        None,
    }
}
