// Stand-in for one value an external service offers for a search criterion.
using System;
using System.Collections.Generic;

namespace Clt.Serialization.ExternalServices
{
    public class ExternalServiceValue
    {
        public string Identifier { get; set; }
        public string Title { get; set; }
        public string Color { get; set; }
    }
}
