// Stand-in for the audit service's record query: period (OLE dates), classes, events, users, servers, resources, order and paging.
using System;
using System.Collections.Generic;

namespace AuditData
{
    public class AuditRecordsFilter
    {
        public double DateFrom { get; set; }
        public double DateTo { get; set; }
        public List<int> Classes { get; set; } = new List<int>();
        public List<int> Subclasses { get; set; } = new List<int>();
        public List<int> Events { get; set; } = new List<int>();
        public List<int> Users { get; set; } = new List<int>();
        public List<int> Servers { get; set; } = new List<int>();
        public List<int> Resources { get; set; } = new List<int>();
        public AuditRecordsOrder OrderBy { get; set; }
        public int RecordLimit { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public long MinId { get; set; }
        public long IgnoreId { get; set; }
    }
}
