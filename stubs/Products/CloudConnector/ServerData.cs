// Stand-in for a server registered with the cloud connector service as a client sees it.
using System;
using System.Collections.Generic;

namespace CloudConnectorClient
{
    public class ServerData
    {
        public object ServerId { get; set; }
        public string ServerName { get; set; }
        public StatusType Status { get; set; }
        public DateTime TimeStamp { get; set; }
    }
}
