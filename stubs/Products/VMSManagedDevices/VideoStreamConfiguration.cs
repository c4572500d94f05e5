// Stand-in for the device library's configuration of one stream: its profile and encoder settings.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class VideoStreamConfiguration
    {
        public string ProfileToken { get; set; }
        public VideoEncoderConfiguration VideoEncoderConfiguration { get; set; }
    }
}
