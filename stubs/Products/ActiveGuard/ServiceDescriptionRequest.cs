// Stand-in for a request for the analytics service's description.
using System;
using System.Collections.Generic;

namespace ActiveGuard.Serialization
{
    public class ServiceDescriptionRequest
    {
    }
}
