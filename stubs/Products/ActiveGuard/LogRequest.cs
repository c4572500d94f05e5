// Stand-in for the analytics service's request for log entries newer than a timestamp.
using System;
using System.Collections.Generic;

namespace ActiveGuard.Serialization
{
    public class LogRequest
    {
        public long TimeStamp { get; set; }
    }
}
