// Stand-in for the video management server's AccessControlGsfConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlGsfConfig
    {
        public string ApiKey { get; set; }
    }
}
