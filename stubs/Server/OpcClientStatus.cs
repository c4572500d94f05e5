// Stand-in for the video management server's state of an OPC client: connected or not, its last errors and when
// it was last updated (server time).

using System;

namespace CentralServer
{
    public class OpcClientStatus
    {
        public int ClientId { get; set; }

        public bool Connected { get; set; }

        public int LastError { get; set; }

        public int LastEventError { get; set; }

        public DateTime UpdateTime { get; set; }
    }
}
