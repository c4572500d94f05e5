// Stand-in for what the console presents to open a cloud connector session: its sign-in, licence activation and system.
using System;
using System.Collections.Generic;

namespace CloudConnectorAdministration
{
    public class AuthenticationArgs
    {
        public IAuthenticationSession AuthenticationSession { get; set; }
        public string ActivationId { get; set; }
        public string SystemId { get; set; }
    }
}
