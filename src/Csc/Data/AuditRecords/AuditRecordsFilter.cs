using System.Collections.Generic;

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// What a journal query returns: entries of the given classes, subclasses and events, about the
    /// given resources, servers and users (an empty list does not restrict), within the dates, in
    /// the order, at most RecordLimit of them, page by page.
    /// </summary>
    public class AuditRecordsFilter
    {
        public List<int> Classes { get; set; } = new List<int>();

        public List<int> Subclasses { get; set; } = new List<int>();

        public List<int> Events { get; set; } = new List<int>();

        public List<int> Resources { get; set; } = new List<int>();

        public List<int> Servers { get; set; } = new List<int>();

        public List<int> Users { get; set; } = new List<int>();

        /// <summary>
        /// Start of the period, as an OLE Automation date.
        /// </summary>
        public double DateFrom { get; set; }

        /// <summary>
        /// End of the period, as an OLE Automation date.
        /// </summary>
        public double DateTo { get; set; }

        public AuditRecordsOrder OrderBy { get; set; }

        public int RecordLimit { get; set; }

        public int PageSize { get; set; }

        public int PageIndex { get; set; }

        /// <summary>
        /// Only entries with at least this id.
        /// </summary>
        public long MinId { get; set; }

        /// <summary>
        /// An entry left out (the last one of the previous page).
        /// </summary>
        public long IgnoreId { get; set; }
    }
}
