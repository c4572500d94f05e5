// Stand-in for the ONVIF exposure priority.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum ExposurePriority
    {
        LowNoise, FrameRate
    }
}
