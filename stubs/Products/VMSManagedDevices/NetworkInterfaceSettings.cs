// Stand-in for the ONVIF settings of one network interface of a device.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class NetworkInterfaceSettings
    {
        public string Token { get; set; }
        public bool? Dhcp { get; set; }
        public AddressMask DhcpAddress { get; set; }
        public AddressMask[] ManualAddress { get; set; }
    }
}
