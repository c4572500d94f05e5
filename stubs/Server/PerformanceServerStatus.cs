// Stand-in for the video management server's performance report of a server or client: the latest value of each
// performance counter it measures.

using System.Collections.Generic;

namespace CentralServer
{
    public class PerformanceServerStatus
    {
        public Dictionary<PerformanceItemTypes, double> PerformanceValues { get; set; } = new Dictionary<PerformanceItemTypes, double>();
    }
}
