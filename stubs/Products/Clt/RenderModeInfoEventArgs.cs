// Stand-in for the render modes a view port offers.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class RenderModeInfoEventArgs
    {
        public List<string> Modes { get; set; } = new List<string>();
    }
}
