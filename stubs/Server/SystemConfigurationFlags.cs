// Stand-in for the video management server's SystemConfigurationFlags values, with the members the console uses.

using System;

namespace CentralServer
{
    [Flags]
    public enum SystemConfigurationFlags
    {
        None = 0,
        EnableOSDWatermark = 1 << 0,
        KeepOrphanedDomainUsers = 1 << 1,
        EnableDetailedArchiveAccessLog = 1 << 2,
    }
}
