// Stand-in for a criterion of an external services report request: a named range (From..To) or list of values.
using System;
using System.Collections.Generic;

namespace Clt.Serialization.ExternalServices
{
    public class ReportRequestCriterion
    {
        public string Name { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public List<object> Values { get; set; }
    }
}
