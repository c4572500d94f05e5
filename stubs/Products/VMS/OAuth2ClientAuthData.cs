// Stand-in for an external sign-in provider a server offers to consoles: its id, name and authorization URL.
using System;
using System.Collections.Generic;

namespace VMS
{
    public class OAuth2ClientAuthData
    {
        public int ProviderId { get; set; }
        public string ProviderName { get; set; }
        public string AuthUrl { get; set; }

        public override string ToString()
        {
            return ProviderName;
        }
    }
}
