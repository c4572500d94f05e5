// Stand-in for the video management server's access rights of an OPC variable.

using System;

namespace CentralServer
{
    [Flags]
    public enum OpcItemAccessRightsFlags
    {
        None = 0,
        Read = 1 << 0,
        Write = 1 << 1,
    }
}
