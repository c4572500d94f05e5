// Stand-in for the time series database service's reply with log entries and the next timestamp.
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class LogResponse
    {
        public long TimeStamp { get; set; }
        public string[] Entries { get; set; }
    }
}
