// Stand-in for the video management server's ServerBookmarkPolicy data, with the members the console uses: how long
// and how many bookmarks the server keeps, and the colour of each severity.

using System.Collections.Generic;
using System.Drawing;

namespace CentralServer
{
    public class ServerBookmarkPolicy
    {
        /// <summary>
        /// The fewest bookmarks a limit may keep.
        /// </summary>
        public const int LimitMinRecordsToHold = 1;

        /// <summary>
        /// The most bookmarks the server can keep.
        /// </summary>
        public int LimitMaxRecordsToHold { get; set; } = 1000000;

        /// <summary>
        /// Days a bookmark is kept; 0 for no limit.
        /// </summary>
        public int MaxDaysToHold { get; set; }

        public int MaxRecordsToHold { get; set; } = 100000;

        public Dictionary<Severity, Color> SeverityColors { get; set; } = new Dictionary<Severity, Color>();
    }
}
