// Stand-in for the video management server's NetVersionData: the .NET Framework versions installed on the server's
// computer.

using System.Collections.Generic;

namespace CentralServer
{
    public class NetVersionData
    {
        public enum Version
        {
            Unknown = 0,
            NET_4_8_0 = 480,
            V48 = NET_4_8_0,
        }

        public List<Version> InstalledVersions { get; set; } = new List<Version>();

        public bool IsInstalled(Version version)
        {
            return InstalledVersions.Contains(version);
        }
    }
}
