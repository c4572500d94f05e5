// Stand-in for the device library's video encoding of a stream.
using System;
using System.Collections.Generic;

namespace VMSManagedDevices.Serialization.Data
{
    public enum VideoEncoding
    {
        Jpeg, Mpeg4, H264, H265
    }
}
