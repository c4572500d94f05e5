// Stand-in for the video client library's choice of stream for a channel.
using System;
using System.Collections.Generic;

namespace Clt
{
    public enum SubstreamMode
    {
        Master, Primary, PrimaryStream, Stream1, Substream1, UseSubstream1, AlwaysSubstream, DontUseSubstream, High, Low
    }
}
