// Stand-in for the ONVIF exposure settings.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class Exposure
    {
        public ExposureMode Mode { get; set; }
        public ExposurePriority? Priority { get; set; }
        public float? MinExposureTime { get; set; }
        public float? MaxExposureTime { get; set; }
        public float? MinGain { get; set; }
        public float? MaxGain { get; set; }
        public float? MinIris { get; set; }
        public float? MaxIris { get; set; }
        public float? ExposureTime { get; set; }
        public float? Gain { get; set; }
        public float? Iris { get; set; }
    }
}
