// Stand-in for the ONVIF exposure mode.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum ExposureMode
    {
        Auto, Manual
    }
}
