// Stand-in for what an automated external services report asks for: the request and the tags it is limited to.
using System;
using System.Collections.Generic;

namespace Clt.Serialization.ExternalServices
{
    public class AutomatedReportRequestData
    {
        public ReportRequestData ReportRequestData { get; set; }
        public List<Tag> Tags { get; set; }
    }
}
