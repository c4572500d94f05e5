// Stand-in for an external service event a server sends to clients.
using System;
using System.Collections.Generic;

namespace Clt.DomainResources
{
    public class ExternalServiceEvent
    {
        public string Json { get; set; }
    }
}
