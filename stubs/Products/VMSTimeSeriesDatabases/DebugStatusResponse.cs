// Stand-in for the time series database service's debug status reply.
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class DebugStatusResponse
    {
        public object Data { get; set; }
    }
}
