using Garvanex.Shell.Properties;
using System.Collections.Generic;

namespace Garvanex.Shell.Data.VideoAnalytics
{
    /// <summary>
    /// A fixed catalogue of analytics event kinds, each with a string id, a localized title and the
    /// zone type it applies to.
    /// </summary>
    internal class EventId
    {
        /// <summary>
        /// Builds five entries: two apply to zones (entering or appearing, leaving or disappearing)
        /// and three apply to lines (crossing A to B, crossing B to A, and crossing in either
        /// direction). The titles are read from the resources once, when this static constructor
        /// runs, so they keep the language in effect at that moment.
        /// </summary>
        static EventId()
        {
            Events = new List<EventId>
            {
                new EventId
                {
                    Id = "hasEnteredOrAppeared",
                    Title = Resources.VideoAnalytics_Event_hasEnteredOrAppeared,
                    ZoneType = ZoneType.Zone,
                },
                new EventId
                {
                    Id = "hasLeavedOrDisappeared",
                    Title = Resources.VideoAnalytics_Event_hasLeavedOrDisappeared,
                    ZoneType = ZoneType.Zone,
                },
                new EventId
                {
                    Id = "hasCrossedAB",
                    Title = Resources.VideoAnalytics_Event_hasCrossedAB,
                    ZoneType = ZoneType.Line,
                },
                new EventId
                {
                    Id = "hasCrossedBA",
                    Title = Resources.VideoAnalytics_Event_hasCrossedBA,
                    ZoneType = ZoneType.Line,
                },
                new EventId
                {
                    Id = "hasCrossed",
                    Title = Resources.VideoAnalytics_Event_hasCrossed,
                    ZoneType = ZoneType.Line,
                },
            };
        }

        public static IList<EventId> Events { get; private set; }

        /// <summary>
        /// The setters are private, so an entry cannot be changed after the catalogue is built.
        /// </summary>
        public string Id { get; private set; }

        public string Title { get; private set; }

        public ZoneType ZoneType { get; private set; }
    }
}
