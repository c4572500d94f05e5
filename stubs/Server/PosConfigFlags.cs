// Stand-in for the video management server's PosConfigFlags values: how the text of a point-of-sale data source is
// cleaned before its rules are applied.

using System;

namespace CentralServer
{
    [Flags]
    public enum PosConfigFlags
    {
        None = 0,
        RemoveNonPrintableCharacters = 1 << 0,
    }
}
