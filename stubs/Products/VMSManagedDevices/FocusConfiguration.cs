// Stand-in for the ONVIF focus settings.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class FocusConfiguration
    {
        public AutoFocusMode AutoFocusMode { get; set; }
        public float? DefaultSpeed { get; set; }
        public float? NearLimit { get; set; }
        public float? FarLimit { get; set; }
    }
}
