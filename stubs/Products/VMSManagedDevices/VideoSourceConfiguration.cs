// Stand-in for the profiles of a device's video source.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class VideoSourceConfiguration
    {
        public List<ProfileConfiguration> ProfileConfigurations { get; set; }
    }
}
