// Stand-in for the ONVIF white balance settings.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class WhiteBalance
    {
        public WhiteBalanceMode Mode { get; set; }
        public float? CbGain { get; set; }
        public float? CrGain { get; set; }
    }
}
