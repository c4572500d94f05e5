// Stand-in for the filters and grouping of an external services report request.
using System;
using System.Collections.Generic;

namespace Clt.Serialization.ExternalServices
{
    public class ReportRequestData
    {
        public List<ReportRequestCriterion> Filters { get; set; } = new List<ReportRequestCriterion>();
        public ReportRequestGrouping Grouping { get; set; } = new ReportRequestGrouping();
    }
}
