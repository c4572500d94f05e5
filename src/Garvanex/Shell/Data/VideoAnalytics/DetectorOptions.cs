using System;
using System.Collections.Generic;

namespace Garvanex.Shell.Data.VideoAnalytics
{
    /// <summary>
    /// Describes one video analytics detector: its names, its engine flag and object classes, the
    /// allowed ranges for object loss timeout and speed threshold, and its option groups.
    /// </summary>
    internal class DetectorOptions : ICloneable
    {
        /// <summary>
        /// The engine bit of the detector, as the channel's video analytics flags have it; a
        /// detector sends it as a number.
        /// </summary>
        [Flags]
        public enum EngineFlags
        {
            None = 0
        }

        /// <summary>
        /// A detector is treated as supported unless IsSupported is set to false after
        /// construction.
        /// </summary>
        public DetectorOptions()
        {
            IsSupported = true;
        }

        public Dictionary<string, string> Classes { get; set; }

        public string DetectorName { get; set; }

        public string DetectorTitle { get; set; }

        public string DetectorType { get; set; }

        public EngineFlags EngineFlag { get; set; }

        public bool IsSupported { get; set; }

        public int ObjectLossTimeoutDefault { get; set; }

        public int ObjectLossTimeoutMax { get; set; }

        public int ObjectLossTimeoutMin { get; set; }

        public int ObjectSpeedThresholdDefault { get; set; }

        public int ObjectSpeedThresholdMax { get; set; }

        public int ObjectSpeedThresholdMin { get; set; }

        public DetectorRequirements Required { get; set; }

        public DetectorRequirements Supported { get; set; }

        public Options[] Options { get; set; }

        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Shallow copy: the clone shares the Classes dictionary, the Options array and the
        /// Required and Supported objects with the original.
        /// </summary>
        public DetectorOptions Clone()
        {
            return (DetectorOptions)MemberwiseClone();
        }
    }
}
