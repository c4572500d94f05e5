using System.Collections.Generic;
using System.Linq;
using CentralServer.Audit;

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// Picks the journal entries a filter asks for: an empty list does not restrict, a date of 0
    /// leaves that end of the period open. When more than RecordLimit entries match, one more is
    /// returned so that the caller sees the limit was exceeded; then a page of PageSize entries
    /// (PageIndex counted from 1) is taken when PageSize is set.
    /// </summary>
    internal static class AuditJournalQuery
    {
        public static List<AuditRecord> Select(IEnumerable<AuditEntry> entries, AuditRecordsFilter filter)
        {
            var matching = entries.Where(x => Matches(x, filter));
            matching = filter.OrderBy == AuditRecordsOrder.Ascending
                ? matching.OrderBy(x => x.Timestamp).ThenBy(x => x.Id)
                : matching.OrderByDescending(x => x.Timestamp).ThenByDescending(x => x.Id);

            if (filter.RecordLimit > 0)
            {
                matching = matching.Take(filter.RecordLimit + 1);
            }

            if (filter.PageSize > 0)
            {
                matching = matching.Skip(System.Math.Max(0, filter.PageIndex - 1) * filter.PageSize).Take(filter.PageSize);
            }

            return matching.Select(ToRecord).ToList();
        }

        private static bool Matches(AuditEntry entry, AuditRecordsFilter filter)
        {
            return Allows(filter.Classes, (int)entry.Class)
                   && Allows(filter.Subclasses, (int)entry.Subclass)
                   && Allows(filter.Events, (int)entry.Event)
                   && Allows(filter.Resources, entry.ObjectId)
                   && Allows(filter.Servers, entry.ServerId)
                   && Allows(filter.Users, entry.UserId)
                   && (filter.DateFrom == 0 || entry.Timestamp >= filter.DateFrom)
                   && (filter.DateTo == 0 || entry.Timestamp <= filter.DateTo)
                   && entry.Id >= filter.MinId
                   && (filter.IgnoreId == 0 || entry.Id != filter.IgnoreId);
        }

        private static bool Allows(List<int> values, int value)
        {
            return values == null || values.Count == 0 || values.Contains(value);
        }

        private static AuditRecord ToRecord(AuditEntry entry)
        {
            return new AuditRecord
            {
                Id = entry.Id,
                Timestamp = entry.Timestamp,
                ClassId = (int)entry.Class,
                SubclassId = (int)entry.Subclass,
                EventId = (int)entry.Event,
                ServerResourceId = entry.ServerId,
                UserName = entry.UserName,
                RemoteAddress = entry.RemoteAddress,
                ConnectionType = (int)entry.ConnectionType,
                Result = entry.Result,
                ObjectType = (int)entry.ObjectType,
                ObjectId = entry.ObjectId,
                ObjectTitle = entry.ObjectTitle,
                ProblemText = entry.ProblemText
            };
        }
    }
}
