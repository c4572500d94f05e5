// Stand-in for an ONVIF notification message received from a device.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class Message
    {
        public MessageSource Source { get; set; }
        public DateTime Time { get; set; }
        public string Xml { get; set; }
    }
}
