// Stand-in for the video management server's report of one step of the writing of video analytics history to an external database: what was done, the result (0 or
// an error) and when, in server time.

using System;

namespace CentralServer
{
    public class VaHistoryExternalDbStatus
    {
        public object Operation { get; set; }

        public int Result { get; set; }

        public DateTime? Time { get; set; }
    }
}
