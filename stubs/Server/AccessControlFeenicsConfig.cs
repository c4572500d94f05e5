// Stand-in for the video management server's AccessControlFeenicsConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlFeenicsConfig
    {
        public string Instance { get; set; }
    }
}
