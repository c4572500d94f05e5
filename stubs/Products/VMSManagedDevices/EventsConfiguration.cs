// Stand-in for the device library's ONVIF events configuration of a channel.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class EventsConfiguration
    {
        public List<MessageHandler> Events { get; set; }
    }
}
