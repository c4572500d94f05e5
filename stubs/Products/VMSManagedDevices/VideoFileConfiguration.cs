// Stand-in for the configuration of a channel that plays a video file.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class VideoFileConfiguration
    {
        public string Path { get; set; }
        public int DelayMs { get; set; }
        public string SubstreamPath { get; set; }
        public int SubstreamDelayMs { get; set; }
    }
}
