// Stand-in for the device library's RTSP channel configuration.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public class RtspConfiguration
    {
        public RtspStreamType RtspStreamType { get; set; }
        public int? Port { get; set; }
        public bool? UsePortForDescribe { get; set; }
        public bool? AddAcceptHeaderForDescribe { get; set; }
        public bool? ProcessRtpExtensionData { get; set; }
        public bool? JpegDimensionOverflow { get; set; }
        public bool? UseBasicAuth { get; set; }
    }
}
