// Stand-in for the video management server's IndicatorStatus data, with the members the console uses.

using System;

namespace CentralServer
{
    public class IndicatorStatus
    {
        public System.Drawing.Color Color { get; set; }

        public bool Connected { get; set; }

        public int IndicatorState { get; set; }

        public string StateTitle { get; set; }

        public DateTime Time { get; set; }

        public int IndicatorId { get; set; }
    }
}
