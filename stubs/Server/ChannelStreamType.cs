// Stand-in for the video management server's streams of a channel.

namespace CentralServer
{
    public enum ChannelStreamType
    {
        MainStream,
        Substream,
        EdgeStream,
    }
}
