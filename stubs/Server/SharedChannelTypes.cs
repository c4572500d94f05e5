// Stand-in for the video management server's SharedChannelTypes values, with the members the console uses.

namespace CentralServer
{
    public enum SharedChannelTypes
    {
        None,
        Youtube,
        Wowza,
        Generic,
    }
}
