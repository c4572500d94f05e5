// Stand-in for the server's configuration of the analytics service: connection and events.
using System;
using System.Collections.Generic;

namespace ActiveGuard.Serialization
{
    public class ServiceConfiguration
    {
        public Connection Connection { get; set; }
        public Event[] Events { get; set; }
    }
}
