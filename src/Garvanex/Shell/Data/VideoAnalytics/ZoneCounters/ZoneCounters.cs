namespace Garvanex.Shell.Data.VideoAnalytics.ZoneCounters
{
    /// <summary>
    /// Holds the counter results for all zones.
    /// </summary>
    internal class ZoneCounters
    {
        public Zone[] Zones { get; set; }
    }
}
