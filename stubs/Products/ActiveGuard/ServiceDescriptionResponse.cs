// Stand-in for the analytics service's description: the alarms it offers.
using System;
using System.Collections.Generic;

namespace ActiveGuard.Serialization
{
    public class ServiceDescriptionResponse
    {
        public AlarmDescription[] AlarmDescriptions { get; set; } = new AlarmDescription[0];
    }
}
