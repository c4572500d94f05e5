// Stand-in for a client token the cloud connector service issues for connecting to a registered server.
using System;
using System.Collections.Generic;

namespace CloudConnectorAdministration
{
    public class ClientToken
    {
        public string Name { get; set; }
        public string Token { get; set; }
    }
}
