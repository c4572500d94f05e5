// Stand-in for an external service search result a server sends to clients.
using System;
using System.Collections.Generic;

namespace Clt.DomainResources
{
    public class ExternalServiceSearchResult
    {
        public string Json { get; set; }
    }
}
