// Stand-in for what a cloud client token gives for connecting to a registered server.
using System;
using System.Collections.Generic;

namespace VMS
{
    public class CloudConnectionData
    {
        public string ServerIdentifier { get; set; }
        public CloudConnectionMode Mode { get; set; }
        public int ReverseConnectionPort { get; set; }
        public int ReverseConnectionExternalPort { get; set; }
        public string AccessToken { get; set; }
    }
}
