using Csc.Infrastructure.Annotations;

namespace Garvanex.Shell.Data.VideoAnalytics.ZoneCounters
{
    /// <summary>
    /// Counter and event state for one zone, matched by Id.
    /// </summary>
    [UsedImplicitly]
    internal class Zone
    {
        public string Id { get; set; }

        public Counter[] Counters { get; set; }

        public ZoneEvent[] Events { get; set; }
    }
}
