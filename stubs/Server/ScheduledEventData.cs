// Stand-in for the video management server's ScheduledEventData data, with the members the console uses.

using System.Collections.Generic;

namespace CentralServer
{
    public class ScheduledEventData
    {
        public int RepeatTimeSec { get; set; }

        /// <summary>
        /// The times the event fires, in seconds since the start of the week.
        /// </summary>
        public List<int> Times { get; set; } = new List<int>();
    }
}
