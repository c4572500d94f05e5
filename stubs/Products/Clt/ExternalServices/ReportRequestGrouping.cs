// Stand-in for how an external services report groups its records: by a criterion name, with the groups' criteria.
using System;
using System.Collections.Generic;

namespace Clt.Serialization.ExternalServices
{
    public class ReportRequestGrouping
    {
        public string GroupBy { get; set; }
        public List<ReportRequestCriterion> Groups { get; set; } = new List<ReportRequestCriterion>();
    }
}
