// Stand-in for an alarm kind the analytics service offers, with the watchlists it can match.
using System;
using System.Collections.Generic;

namespace ActiveGuard.Serialization
{
    public class AlarmDescription
    {
        public AlarmType AlarmType { get; set; }
        public Watchlist[] Watchlists { get; set; }
    }
}
