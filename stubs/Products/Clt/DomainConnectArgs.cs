// Stand-in for how the video client library connects a domain to a server.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class DomainConnectArgs
    {
        public string Host { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public bool RememberPassword { get; set; }
        public bool UseMulticast { get; set; }
        public string TwoFactorAuthToken { get; set; }
        public VMS.CloudConnectionData CloudConnectionData { get; set; }
    }
}
