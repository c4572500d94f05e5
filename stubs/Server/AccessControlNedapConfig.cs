// Stand-in for the video management server's AccessControlNedapConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlNedapConfig
    {
        public int CommandTimeoutInSeconds { get; set; }

        public int SearchPageSize { get; set; }

        public int SoapPort { get; set; }
    }
}
