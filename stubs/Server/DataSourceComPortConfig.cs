// Stand-in for the video management server's DataSourceComPortConfig data, with the members the console uses.

namespace CentralServer
{
    public class DataSourceComPortConfig
    {
        public int BaudRate { get; set; }

        public int ComPort { get; set; }

        public string DataBits { get; set; }

        public string Parity { get; set; }

        public string StopBits { get; set; }
    }
}
