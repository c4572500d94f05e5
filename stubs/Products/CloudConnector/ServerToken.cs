// Stand-in for the key pair the cloud connector service issues to a registered server.
using System;
using System.Collections.Generic;

namespace CloudConnectorAdministration
{
    public class ServerToken
    {
        public string ApiKey { get; set; }
        public string SecretKey { get; set; }
    }
}
