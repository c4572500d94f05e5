// Stand-in for the video management server's DataSourceNetworkConfig data, with the members the console uses.

namespace CentralServer
{
    public class DataSourceNetworkConfig
    {
        public string Address { get; set; }

        public bool ListenMode { get; set; }

        public int Port { get; set; }
    }
}
