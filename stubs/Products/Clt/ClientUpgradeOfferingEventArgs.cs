// Stand-in for the video client library's notice that a server offers a client upgrade.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class ClientUpgradeOfferingEventArgs
    {
        public string Version { get; set; }
    }
}
