// Stand-in for a media profile a device offers, with its encoder options.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class ProfileConfiguration
    {
        public string Token { get; set; }
        public string Name { get; set; }
        public List<VideoEncoderConfigurationOptions> VideoEncoderConfigurationOptions { get; set; }
    }
}
