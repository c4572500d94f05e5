using System.Collections.Generic;

namespace Garvanex.Shell.Data.VideoAnalytics
{
    /// <summary>
    /// Settings of one analytics configuration: the detector name and options, object classes,
    /// thresholds, zone counters and a UI cache.
    /// </summary>
    internal class VcaConfiguration
    {
        public Class[] Classes { get; set; }

        /// <summary>
        /// The numeric and boolean settings are nullable so that an unset value can be told apart
        /// from zero or false.
        /// </summary>
        public int? ConfidenceThreshold { get; set; }

        public int? DetectionInterval { get; set; }

        public string DetectorName { get; set; }

        /// <summary>
        /// The detector options are kept as an untyped object, and extra options are kept as a
        /// string-keyed dictionary.
        /// </summary>
        public object DetectorOptions { get; set; }

        public int? ObjectLossTimeout { get; set; }

        public int? ObjectSimilarityThreshold { get; set; }

        public int? ObjectSpeedThreshold { get; set; }

        public bool? UseSubstream { get; set; }

        public ZoneCounterConfig ZoneCounterConfig { get; set; }

        public int? MaxObjectHeight { get; set; }
        public int? MaxObjectWidth { get; set; }
        public UiCache UiCache { get; set; }
        public Dictionary<string, object> Options { get; set; }
    }
}
