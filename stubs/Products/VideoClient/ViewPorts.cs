// Stand-in for the video client library's view ports of a render window, by number.
using System.Collections.Generic;

namespace VideoClient
{
    public class ViewPorts : Dictionary<int, ViewPort>
    {
    }
}
