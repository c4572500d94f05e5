// Stand-in for the video management server's AuditPolicy data, with the members the console uses.

using System.Collections.Generic;

namespace CentralServer
{
    public class AuditPolicy
    {
        public List<Audit.EventType> IgnoredEvents { get; set; } = new List<Audit.EventType>();

        public int MaxDaysToHold { get; set; }

        public int MaxRecordsToHold { get; set; }
    }
}
