// Stand-in for the ONVIF backlight compensation options.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class BacklightCompensationOptions
    {
        public List<BacklightCompensationMode> Mode { get; set; }
        public FloatRange Level { get; set; }
    }
}
