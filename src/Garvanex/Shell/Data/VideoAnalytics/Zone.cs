namespace Garvanex.Shell.Data.VideoAnalytics
{
    /// <summary>
    /// A titled polygon zone with an id, a color, an active value and timing thresholds.
    /// </summary>
    internal class Zone
    {
        /// <summary>
        /// A new zone starts with presence and absence times of 1000 and an intersection threshold
        /// of 50.
        /// </summary>
        public Zone()
        {
            ObjectPresenceTime = 1000;
            ObjectAbsenceTime = 1000;
            ObjectIntersectionThreshold = 50;
        }

        public int ObjectPresenceTime { get; set; }

        public int ObjectAbsenceTime { get; set; }

        public int ObjectIntersectionThreshold { get; set; }

        public int Active { get; set; }

        public uint Color { get; set; }

        public string Id { get; set; }

        public Point[] Points { get; set; }

        public string Title { get; set; }

        public int Type { get; set; }
    }
}
