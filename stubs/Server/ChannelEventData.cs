// Stand-in for the video management server's ChannelEventData data, with the members the console uses.

namespace CentralServer
{
    public class ChannelEventData
    {
        public int Id { get; set; }

        public string Title { get; set; }
    }
}
