// Stand-in for the result of a ping the server ran for the console.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class HostPingResponse
    {
        public int ErrorCode { get; set; }
        public int TimeMs { get; set; }
    }
}
