// Stand-in for the video management server's FoundNetworkServer: a server a search found, where it answers.

namespace CentralServer
{
    public class FoundNetworkServer
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public string ServerId { get; set; }
    }
}
