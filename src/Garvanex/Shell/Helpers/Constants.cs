using CentralServer;

namespace Garvanex.Shell.Helpers
{
    /// <summary>
    /// Fixed numbers of the console, grouped by subject.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Event type numbers as constants, for switch labels over (int)EventTypes.
        /// </summary>
        public static class EventType
        {
            public const int EventWarmBootCluster = (int)EventTypes.EventWarmBootCluster;

            public const int EventColdBootCluster = (int)EventTypes.EventColdBootCluster;
        }

        /// <summary>
        /// Lengths of a day and a week in seconds, the units of the server's schedules.
        /// </summary>
        public static class TimeConstants
        {
            public const int DaySeconds = 24 * 60 * 60;

            public const int WeekSeconds = 7 * DaySeconds;
        }
    }
}
