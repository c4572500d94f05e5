// Stand-in for the video management server's notification about a channel: when (an OLE automation date in server
// time), the error, the stream and what it says.

namespace CentralServer
{
    public class ChannelNotification
    {
        public double Time { get; set; }

        public int Error { get; set; }

        public int SubstreamId { get; set; }

        public string Info { get; set; }
    }
}
