// Stand-in for the time series database service's request for log entries newer than a timestamp.
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class LogRequest
    {
        public long TimeStamp { get; set; }
    }
}
