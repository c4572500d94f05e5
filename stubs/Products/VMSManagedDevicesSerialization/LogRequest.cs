// Stand-in for the device library's request for a device's log entries newer than a timestamp.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization
{
    public class LogRequest
    {
        public long TimeStamp { get; set; }
    }
}
