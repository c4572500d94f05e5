// Stand-in for an analytics service alarm the server turns into an event: which alarm, on which watchlists.
using System;
using System.Collections.Generic;

namespace ActiveGuard.Serialization
{
    public class Event
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public AlarmType AlarmType { get; set; }
        public Watchlist[] Watchlists { get; set; }
    }
}
