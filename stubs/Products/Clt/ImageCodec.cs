// Stand-in for the codecs the video client library decodes.
using System;
using System.Collections.Generic;

namespace Clt
{
    public enum ImageCodec
    {
        Unknown, Jpeg, Mpeg4, H264, H265
    }
}
