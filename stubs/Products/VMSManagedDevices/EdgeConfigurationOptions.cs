// Stand-in for the device library's edge storage options of a model.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class EdgeConfigurationOptions
    {
        public bool HasRateControl { get; set; }
        public bool HasTrustTimestamp { get; set; }
        public bool HasAdjustTime { get; set; }
        public bool HasImmediatePlay { get; set; }
        public bool HasPort { get; set; }
        public EdgeConfiguration DefaultEdgeConfiguration { get; set; } = new EdgeConfiguration();
    }
}
