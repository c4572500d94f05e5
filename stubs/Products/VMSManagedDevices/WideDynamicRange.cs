// Stand-in for the ONVIF wide dynamic range settings.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class WideDynamicRange
    {
        public WideDynamicMode Mode { get; set; }
        public float? Level { get; set; }
    }
}
