// Stand-in for the device library's ONVIF options of a channel and its default configuration.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class OnvifConfigurationOptions
    {
        public VideoSourceConfiguration VideoSourceConfiguration { get; set; }
        public OnvifConfiguration DefaultOnvifConfiguration { get; set; }
    }
}
