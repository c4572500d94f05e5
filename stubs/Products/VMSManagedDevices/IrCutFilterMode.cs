// Stand-in for the ONVIF infrared cut filter mode.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum IrCutFilterMode
    {
        On, Off, Auto
    }
}
