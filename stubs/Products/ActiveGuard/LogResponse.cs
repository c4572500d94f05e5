// Stand-in for the analytics service's reply with log entries and the next timestamp.
using System;
using System.Collections.Generic;

namespace ActiveGuard.Serialization
{
    public class LogResponse
    {
        public long TimeStamp { get; set; }
        public string[] Entries { get; set; }
    }
}
