// Stand-in for the audit service's sort orders of a record query (by time).
using System;
using System.Collections.Generic;

namespace AuditData
{
    public enum AuditRecordsOrder
    {
        Ascending, Descending, DateAscending, DateDescending, DateTimeAsc, DateTimeDesc
    }
}
