// Stand-in for a watchlist of the analytics service.
using System;
using System.Collections.Generic;

namespace ActiveGuard.Serialization
{
    public class Watchlist
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
