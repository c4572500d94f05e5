using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CentralServer.Audit;

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// The audit event types the console knows, with what it knows of each.
    /// </summary>
    public static class AuditEventHelpers
    {
        /// <summary>
        /// The group of the events that report a problem in the status of the server or its
        /// objects.
        /// </summary>
        public static readonly EventInfo.EventGroup StatusProblem = EventInfo.EventGroup.StatusProblem;

        public static readonly ReadOnlyDictionary<EventType, EventInfo> EventInfoMap = new ReadOnlyDictionary<EventType, EventInfo>(new[]
        {
            new EventInfo(EventType.None, EventClass.Unspecified, Severity.Info, EventInfo.EventGroup.General, null),
            new EventInfo(EventType.Unspecified, EventClass.Unspecified, Severity.Info, EventInfo.EventGroup.General, null),
            new EventInfo(EventType.UserLoggedIn, EventClass.Security, Severity.Audit, EventInfo.EventGroup.Session, Properties.Resources.AuditEventGroups_ServerSecurity, Properties.Resources.AuditEventGroups_Sessions),
            new EventInfo(EventType.UserLoginFailed, EventClass.Security, Severity.Warning, EventInfo.EventGroup.Session, Properties.Resources.AuditEventGroups_ServerSecurity, Properties.Resources.AuditEventGroups_Sessions),
            new EventInfo(EventType.UserLoggedOut, EventClass.Security, Severity.Audit, EventInfo.EventGroup.Session, Properties.Resources.AuditEventGroups_ServerSecurity, Properties.Resources.AuditEventGroups_Sessions),
            new EventInfo(EventType.UserPasswordChanged, EventClass.Security, Severity.Audit, EventInfo.EventGroup.Session, Properties.Resources.AuditEventGroups_ServerSecurity, Properties.Resources.AuditEventGroups_Users),
            new EventInfo(EventType.ObjectCreated, EventClass.Configuration, Severity.Audit, EventInfo.EventGroup.Configuration, Properties.Resources.AuditEventGroups_Configuration),
            new EventInfo(EventType.ObjectChanged, EventClass.Configuration, Severity.Audit, EventInfo.EventGroup.Configuration, Properties.Resources.AuditEventGroups_Configuration),
            new EventInfo(EventType.ObjectDeleted, EventClass.Configuration, Severity.Audit, EventInfo.EventGroup.Configuration, Properties.Resources.AuditEventGroups_Configuration),
            new EventInfo(EventType.InvalidLicense, EventClass.Error, Severity.Error, EventInfo.EventGroup.StatusProblem, Properties.Resources.AuditEventGroups_ServerStatus)
        }.ToDictionary(x => x.EventType));

        /// <summary>
        /// What the console knows of the event type; an unknown type is an uncategorized event of
        /// no class.
        /// </summary>
        public static EventInfo GetEventInfo(EventType eventType)
        {
            return EventInfoMap.TryGetValue(eventType, out var info)
                ? info
                : new EventInfo(eventType, EventClass.Unspecified, Severity.Info, EventInfo.EventGroup.General, null);
        }

        /// <summary>
        /// The events of the group that report a problem: those at Warning or above.
        /// </summary>
        public static IEnumerable<EventInfo> GetProblemEvents(EventInfo.EventGroup group)
        {
            return EventInfoMap.Values.Where(x => x.Group == group && x.Severity >= Severity.Warning);
        }
    }
}
