// Stand-in for the device library's edge storage configuration of a channel.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class EdgeConfiguration
    {
        public bool? RateControl { get; set; }
        public bool? TrustTimestamp { get; set; }
        public bool? AdjustTime { get; set; }
        public bool? ImmediatePlay { get; set; }
        public int? Port { get; set; }
    }
}
