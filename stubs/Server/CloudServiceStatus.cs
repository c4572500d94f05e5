// Stand-in for the video management server's report of one step of the cloud service: what was done, the result (0 or
// an error) and when, in server time.

using System;

namespace CentralServer
{
    public class CloudServiceStatus
    {
        public object Operation { get; set; }

        public int Result { get; set; }

        public DateTime? Time { get; set; }
    }
}
