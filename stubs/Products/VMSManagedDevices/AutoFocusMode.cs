// Stand-in for the ONVIF focus mode.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum AutoFocusMode
    {
        Auto, Manual
    }
}
