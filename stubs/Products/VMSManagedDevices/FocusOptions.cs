// Stand-in for the ONVIF focus options.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class FocusOptions
    {
        public List<AutoFocusMode> AutoFocusModes { get; set; }
        public FloatRange DefaultSpeed { get; set; }
        public FloatRange NearLimit { get; set; }
        public FloatRange FarLimit { get; set; }
    }
}
