// Stand-in for the unit a device counts its GOV length in.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum GovUnits
    {
        Frames, Units
    }
}
