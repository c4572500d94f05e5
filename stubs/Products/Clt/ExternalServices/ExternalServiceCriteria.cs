// Stand-in for a search criterion an external service offers (its name and the values it can take).
using System;
using System.Collections.Generic;

namespace Clt.Serialization.ExternalServices
{
    public class ExternalServiceCriteria
    {
        public string Name { get; set; }
        public List<ExternalServiceValue> Values { get; set; }
    }
}
