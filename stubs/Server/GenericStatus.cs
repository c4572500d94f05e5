// Stand-in for the video management server's GenericStatus: the state of a monitored item as a list of problems
// (none when the item works) and the time it was taken.

using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public class GenericStatus
    {
        public List<StatusProblem> Problems { get; set; } = new List<StatusProblem>();

        public int Id { get; set; }

        public DateTime Time { get; set; }

        /// <summary>
        /// No state was ever reported for the item.
        /// </summary>
        public bool IsUnknown()
        {
            return Time == default(DateTime) && (Problems == null || Problems.Count == 0);
        }

        /// <summary>
        /// The item is not in use: it reports that it is not configured.
        /// </summary>
        public bool IsInactive()
        {
            return Problems != null && Problems.Any(x => x.Error == ServerErrorCode.NotConfigured);
        }
    }
}
