// Stand-in for the video management server's groups of files an automatic backup takes.

using System;

namespace CentralServer
{
    [Flags]
    public enum BackupFileGroup
    {
        None = 0,
        Configuration = 1 << 0,
        Audit = 1 << 1,
        Events = 1 << 2,
        Vca = 1 << 3,
        Tags = 1 << 4,
        Customer = 1 << 5,
        Setup = 1 << 6,
        SetupBase = 1 << 7,
        Incidents = 1 << 8,
        Reports = 1 << 9,
        Turbine = 1 << 10,
        Cloud = 1 << 11,
    }
}
