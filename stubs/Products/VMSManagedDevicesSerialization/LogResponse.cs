// Stand-in for the device library's reply with log entries and the timestamp to ask from next.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization
{
    public class LogResponse
    {
        public long TimeStamp { get; set; }
        public string[] Entries { get; set; }
    }
}
