// Stand-in for the video management server's flags of an access control system's action.

using System;

namespace CentralServer
{
    [Flags]
    public enum SecurityActionFlags
    {
        None = 0,
        VisibleInMonitor = 1 << 0,
    }
}
