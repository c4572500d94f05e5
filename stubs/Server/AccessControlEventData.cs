// Stand-in for the video management server's AccessControlEventData data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlEventData
    {
        public string CodeString { get; set; }

        public string Description { get; set; }
    }
}
