// Stand-in for the video management server's ChannelEventData data, with the members the console uses.

namespace CentralServer
{
    public class ChannelEventData
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
