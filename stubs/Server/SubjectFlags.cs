// Stand-in for the video management server's flags of a recognition subject (a face or a licence plate): Mask marks
// a subject to be masked.

using System;

namespace CentralServer
{
    [Flags]
    public enum SubjectFlags
    {
        None = 0,
        Mask = 1 << 0,
    }
}
