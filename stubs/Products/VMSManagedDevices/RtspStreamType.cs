// Stand-in for the transport an RTSP stream is received over.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum RtspStreamType
    {
        Udp, Tcp, Multicast
    }
}
