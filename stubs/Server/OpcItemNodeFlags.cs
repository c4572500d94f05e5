// Stand-in for the video management server's kinds of a node of an OPC server's address space: a variable, and
// whether it has child nodes.

using System;

namespace CentralServer
{
    [Flags]
    public enum OpcItemNodeFlags
    {
        None = 0,
        Variable = 1 << 0,
        HasChildren = 1 << 1,
    }
}
