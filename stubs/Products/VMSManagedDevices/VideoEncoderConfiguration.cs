// Stand-in for the device library's encoder settings of one stream.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class VideoEncoderConfiguration
    {
        public VideoEncoding? Encoding { get; set; }
        public Resolution? Resolution { get; set; }
        public float? FrameRateLimit { get; set; }
        public float? GovLength { get; set; }
        public float? NormalizedQuality { get; set; }
        public BitrateMode? BitrateMode { get; set; }
        public float? BitrateLimit { get; set; }
        public string Profile { get; set; }
    }
}
