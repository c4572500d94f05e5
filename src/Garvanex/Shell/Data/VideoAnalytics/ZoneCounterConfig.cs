using System.Collections.Generic;

namespace Garvanex.Shell.Data.VideoAnalytics
{
    /// <summary>
    /// Groups the zones with the event rules that refer to them.
    /// </summary>
    internal class ZoneCounterConfig
    {
        public List<EventRule> EventRules { get; set; }

        public List<Zone> Zones { get; set; }
    }
}
