// Stand-in for what a device offers for one encoding of a profile.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class VideoEncoderConfigurationOptions
    {
        public VideoEncoding Encoding { get; set; }
        public List<Resolution> Resolutions { get; set; }
        public List<float> FrameRateLimits { get; set; }
        public List<float> GovLengthList { get; set; }
        public FloatRange GovLengths { get; set; }
        public GovUnits GovUnits { get; set; }
        public List<BitrateMode> BitrateModes { get; set; }
        public List<float> BitrateLimitList { get; set; }
        public FloatRange BitrateLimitRange { get; set; }
        public FloatRange QualityRange { get; set; }
    }
}
