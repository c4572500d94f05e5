// Stand-in for the video management server's AccessControlPaxtonConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlPaxtonConfig
    {
        public string ClientId { get; set; }

        public bool IsHttps { get; set; }
    }
}
