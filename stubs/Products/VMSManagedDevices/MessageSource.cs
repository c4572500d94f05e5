// Stand-in for where an ONVIF notification message came from.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum MessageSource
    {
        Events, PullPoint
    }
}
