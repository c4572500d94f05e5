// Stand-in for the video management server's WarningType values, with the members the console uses.

namespace CentralServer
{
    public enum WarningType
    {
        All,
        NotEnoughSpaceForQuota,
        SubstreamNoVideo,
        GopTooLong,
    }
}
