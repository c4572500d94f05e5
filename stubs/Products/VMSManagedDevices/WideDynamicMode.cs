// Stand-in for the ONVIF wide dynamic range mode.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum WideDynamicMode
    {
        Off, On
    }
}
