// Stand-in for the video management server's flags of a status of an access control system's item.

using System;

namespace CentralServer
{
    [Flags]
    public enum SecurityStatusFlags
    {
        None = 0,
        IsVisibleInMonitor = 1 << 0,
    }
}
