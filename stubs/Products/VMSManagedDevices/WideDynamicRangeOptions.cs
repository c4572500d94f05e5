// Stand-in for the ONVIF wide dynamic range options.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class WideDynamicRangeOptions
    {
        public List<WideDynamicMode> Mode { get; set; }
        public FloatRange Level { get; set; }
    }
}
