// Stand-in for the device library's bitrate control mode.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum BitrateMode
    {
        Cbr, Vbr
    }
}
