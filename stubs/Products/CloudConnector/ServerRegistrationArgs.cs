// Stand-in for the server the console registers with (or removes from) the cloud connector service.
using System;
using System.Collections.Generic;

namespace CloudConnectorAdministration
{
    public class ServerRegistrationArgs
    {
        public object ServerId { get; set; }
        public string ServerName { get; set; }
    }
}
