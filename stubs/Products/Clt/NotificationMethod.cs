// Stand-in for a way a user can receive a two-factor code (for example an e-mail address).
using System;
using System.Collections.Generic;

namespace Clt.TwoFactorAuthentication
{
    public class NotificationMethod
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
