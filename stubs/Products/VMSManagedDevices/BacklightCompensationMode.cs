// Stand-in for the ONVIF backlight compensation mode.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum BacklightCompensationMode
    {
        Off, On
    }
}
