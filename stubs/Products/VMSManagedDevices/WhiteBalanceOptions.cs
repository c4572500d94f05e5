// Stand-in for the ONVIF white balance options.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class WhiteBalanceOptions
    {
        public List<WhiteBalanceMode> Mode { get; set; }
        public FloatRange YbGain { get; set; }
        public FloatRange YrGain { get; set; }
    }
}
