// Stand-in for the device library's RTSP options of a model.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class RtspConfigurationOptions
    {
        public List<RtspStreamType> SupportedRtspStreamTypes { get; set; }
        public int? DefaultPort { get; set; }
        public bool HasUsePortForDescribe { get; set; }
        public bool? DefaultUsePortForDescribe { get; set; }
        public bool HasAddAcceptHeaderForDescribe { get; set; }
        public bool? DefaultAddAcceptHeaderForDescribe { get; set; }
        public bool HasProcessRtpExtensionData { get; set; }
        public bool? DefaultProcessRtpExtensionData { get; set; }
        public bool HasJpegDimensionOverflow { get; set; }
        public bool? DefaultJpegDimensionOverflow { get; set; }
    }
}
