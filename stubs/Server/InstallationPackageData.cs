// Stand-in for the video management server's InstallationPackageData data, with the members the console uses.

namespace CentralServer
{
    public class InstallationPackageData
    {
        public string Md5 { get; set; }

        public string OriginalFileName { get; set; }

        public string Path { get; set; }

        public string Version { get; set; }
    }
}
