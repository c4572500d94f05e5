// Stand-in for the video management server's SecurityItemRaw data, with the members the console uses.

namespace CentralServer
{
    public class SecurityItemRaw
    {
        public int SystemId { get; set; }

        public string Title { get; set; }

        public string Type { get; set; }
    }
}
