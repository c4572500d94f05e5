// Stand-in for a search criterion read as a list of values.
using System;
using System.Collections.Generic;

namespace Clt.Serialization.ExternalServices
{
    public class ExternalServiceValueListCriteria
    {
        public ExternalServiceValueListCriteria(ExternalServiceCriteria criteria)
        {
            Name = criteria?.Name;
            Values = criteria?.Values ?? new List<ExternalServiceValue>();
        }

        public string Name { get; }

        public List<ExternalServiceValue> Values { get; }
    }
}
