// Stand-in for the video management server's AccessControlEventRaw data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlEventRaw
    {
        public string CodeString { get; set; }

        public string Description { get; set; }
    }
}
