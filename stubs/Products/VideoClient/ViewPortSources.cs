// Stand-in for the video client library's sources shown in a render window's view ports, by view port number.
using System.Collections.Generic;

namespace VideoClient
{
    public class ViewPortSources : Dictionary<int, ViewPortSource>
    {
    }
}
