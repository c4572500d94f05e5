// Stand-in for the video client library's notice that a domain connected.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class DomainStatusConnectingEventArgs
    {
        public string Host { get; set; }
    }
}
