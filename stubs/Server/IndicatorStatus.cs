// Stand-in for the video management server's IndicatorStatus data, with the members the console uses.

using System;

namespace CentralServer
{
    public class IndicatorStatus
    {
        public string Color { get; set; }

        public bool Connected { get; set; }

        public string IndicatorState { get; set; }

        public string StateTitle { get; set; }

        public DateTime? Time { get; set; }

        public int IndicatorId { get; set; }
    }
}
