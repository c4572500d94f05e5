// Stand-in for the server's answer to a request for a two-factor code: error code, code id, auth token and the time left until the code expires.
using System;
using System.Collections.Generic;

namespace Clt.TwoFactorAuthentication
{
    public class SendCodeResponse
    {
        public int ErrorCode { get; set; }
        public string CodeId { get; set; }
        public string AuthToken { get; set; }
        public TimeSpan CodeExpirationTime { get; set; }
    }
}
