// Stand-in for the video management server's DataSourceComPortConfig data, with the members the console uses.

namespace CentralServer
{
    public class DataSourceComPortConfig
    {
        public int BaudRate { get; set; }

        public string ComPort { get; set; }

        public int DataBits { get; set; }

        public int Parity { get; set; }

        public int StopBits { get; set; }
    }
}
