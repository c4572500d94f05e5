// Stand-in for the ONVIF backlight compensation settings.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class BacklightCompensation
    {
        public BacklightCompensationMode Mode { get; set; }
        public float? Level { get; set; }
    }
}
