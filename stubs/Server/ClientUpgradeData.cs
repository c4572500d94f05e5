// Stand-in for the video management server's offer of a newer console package.

namespace CentralServer
{
    public class ClientUpgradeData
    {
        public string Host { get; set; }

        public string PackageUrl { get; set; }

        public string PackageVersion { get; set; }
    }
}
