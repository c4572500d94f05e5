namespace Garvanex.Shell.Data.VideoAnalytics
{
    /// <summary>
    /// Links an event kind and a zone to the object classes the rule applies to.
    /// </summary>
    internal class EventRule
    {
        public string[] Classes { get; set; }

        public string EventId { get; set; }

        public string Id { get; set; }

        public string Name { get; set; }

        public string ZoneId { get; set; }
    }
}
