// Stand-in for the video management server's test of a reported product version: none reported, or 0.0.

using System;

namespace CentralServer
{
    public static class VersionExtensions
    {
        public static bool IsEmpty(this Version version)
        {
            return version == null || version.Major == 0 && version.Minor == 0 && version.Build <= 0 && version.Revision <= 0;
        }
    }
}
