// Stand-in for the device library's ONVIF event options of a model.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class EventsConfigurationOptions
    {
    }
}
