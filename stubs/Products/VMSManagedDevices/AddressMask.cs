// Stand-in for an IPv4 address with its prefix length.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class AddressMask
    {
        public string Address { get; set; }
        public int Mask { get; set; }
    }
}
