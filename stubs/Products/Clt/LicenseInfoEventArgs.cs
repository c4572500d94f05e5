// Stand-in for the video client library's notice of a server's licence information.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class LicenseInfoEventArgs
    {
        public string Info { get; set; }
    }
}
