// Stand-in for the ONVIF exposure options.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class ExposureOptions
    {
        public List<ExposureMode> Mode { get; set; }
        public List<ExposurePriority> Priority { get; set; }
        public FloatRange MinExposureTime { get; set; }
        public FloatRange MaxExposureTime { get; set; }
        public FloatRange MinGain { get; set; }
        public FloatRange MaxGain { get; set; }
        public FloatRange MinIris { get; set; }
        public FloatRange MaxIris { get; set; }
        public FloatRange ExposureTime { get; set; }
        public FloatRange Gain { get; set; }
        public FloatRange Iris { get; set; }
    }
}
