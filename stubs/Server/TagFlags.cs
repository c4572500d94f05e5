// Stand-in for the video management server's TagFlags values, with the members the console uses.

using System;

namespace CentralServer
{
    [Flags]
    public enum TagFlags
    {
        None = 0,
        LPR = 1 << 0,
        FR = 1 << 1,
        Excluded = 1 << 2,
        Fr = 1 << 3,
        Lpr = 1 << 4,
    }
}
