// Stand-in for the video management server's ParamType values, with the members the console uses.

namespace CentralServer
{
    public enum ParamType
    {
        None,
        ChannelForSnapshot,
        ChannelForSendEventToClient,
        ChannelForCreateBookmark,
        ChannelForBolidOrionCamera,
        AccessControlDoor,
        AccessControlSecurityPartition,
        AccessControlSecurityZone,
        AccessControlSecurityOutput,
        Channel,
    }
}
