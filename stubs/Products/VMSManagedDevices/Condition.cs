// Stand-in for a condition of an ONVIF event handler: an XPath whose value must match a statement.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class Condition
    {
        public string Name { get; set; }
        public string XPath { get; set; }
        public string Statement { get; set; }
        public bool IsRegExp { get; set; }
        public bool IsCaseSensitive { get; set; }
    }
}
