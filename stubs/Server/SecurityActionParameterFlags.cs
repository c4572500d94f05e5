// Stand-in for the video management server's flags of a parameter of an access control system's action.

using System;

namespace CentralServer
{
    [Flags]
    public enum SecurityActionParameterFlags
    {
        None = 0,
        Required = 1 << 0,
    }
}
