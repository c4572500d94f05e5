// Stand-in for a stream of a channel as the video client library reports it.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class SubstreamInfo
    {
        public int Index { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
