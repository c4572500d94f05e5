// Stand-in for the time series database service's request for its debug status.
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class DebugStatusRequest
    {
    }
}
