// Stand-in for the video management server's ServerBookmarkPolicy data, with the members the console uses.

namespace CentralServer
{
    public class ServerBookmarkPolicy
    {
        public int LimitMaxRecordsToHold { get; set; }

        public int MaxDaysToHold { get; set; }

        public int MaxRecordsToHold { get; set; }

        public int SeverityColors { get; set; }
    }
}
