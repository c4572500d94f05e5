// Stand-in for an attribute an ONVIF event handler reads from a message by XPath.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class Attribute
    {
        public string Name { get; set; }
        public string XPath { get; set; }
        public string Statement { get; set; }
        public bool IsRegExp { get; set; }
        public bool IsCaseSensitive { get; set; }
    }
}
