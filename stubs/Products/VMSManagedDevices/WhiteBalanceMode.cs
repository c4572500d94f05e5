// Stand-in for the ONVIF white balance mode.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum WhiteBalanceMode
    {
        Auto, Manual
    }
}
