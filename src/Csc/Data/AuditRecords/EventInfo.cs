using CentralServer.Audit;

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// What the console knows of an audit event type: its class, how serious it is, the group
    /// and the category (and subcategory) it is listed under.
    /// </summary>
    public class EventInfo
    {
        /// <summary>
        /// The groups of related events.
        /// </summary>
        public enum EventGroup
        {
            General,
            Session,
            Configuration,
            StatusProblem
        }

        public EventInfo(EventType eventType, EventClass eventClass, Severity severity, EventGroup group, string category, string subcategory = null)
        {
            EventType = eventType;
            EventClass = eventClass;
            Severity = severity;
            Group = group;
            Category = category;
            Subcategory = subcategory;
        }

        public EventType EventType { get; }

        /// <summary>
        /// The number a journal entry and a filter store for the event.
        /// </summary>
        public int EventTypeId => (int)EventType;

        public EventClass EventClass { get; }

        public Severity Severity { get; }

        public EventGroup Group { get; }

        /// <summary>
        /// The category the event is listed under; null for an uncategorized event.
        /// </summary>
        public string Category { get; }

        public string Subcategory { get; }
    }
}
