// Stand-in for the video management server's ChannelDigitalInput data, with the members the console uses.

namespace CentralServer
{
    public class ChannelDigitalInput
    {
        public int Id { get; set; }

        public bool IsEnabled { get; set; }

        public string Title { get; set; }
    }
}
