// Stand-in for the video management server's CamioCamera data, with the members the console uses.

namespace CentralServer
{
    public class CamioCamera
    {
        public string BoxIdentifier { get; set; }

        public string BoxName { get; set; }

        public int ChannelId { get; set; }

        public bool IsPasswordEncrypted { get; set; }

        public bool IsPasswordSet { get; set; }

        public string Name { get; set; }

        public string UserName { get; set; }
    }
}
