// Stand-in for the video management server's access rights of an OPC variable.

using System;

namespace CentralServer
{
    [Flags]
    public enum OpcItemAccessRightsFlags
    {
        None = 0,
        Readable = 1 << 0,
        Writable = 1 << 1,
    }
}
