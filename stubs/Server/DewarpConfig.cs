// Stand-in for the video management server's DewarpConfig data, with the members the console uses.

namespace CentralServer
{
    public class DewarpConfig
    {
        public int LensType { get; set; }

        public MountTypes MountType { get; set; }

        public string Position { get; set; }

        public string Type { get; set; }
    }
}
