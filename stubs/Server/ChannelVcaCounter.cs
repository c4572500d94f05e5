// Stand-in for the video management server's ChannelVcaCounter data, with the members the console uses.

namespace CentralServer
{
    public class ChannelVcaCounter
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
