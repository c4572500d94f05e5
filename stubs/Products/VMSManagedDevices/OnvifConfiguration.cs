// Stand-in for the device library's ONVIF channel configuration: main and sub stream.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class OnvifConfiguration
    {
        public VideoStreamConfiguration MainStreamConfiguration { get; set; }
        public VideoStreamConfiguration SubStreamConfiguration { get; set; }
    }
}
