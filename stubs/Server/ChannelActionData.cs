// Stand-in for the video management server's ChannelActionData data, with the members the console uses.

namespace CentralServer
{
    public class ChannelActionData
    {
    }
}
