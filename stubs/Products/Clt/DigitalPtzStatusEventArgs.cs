// Stand-in for the digital zoom state of a view port.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class DigitalPtzStatusEventArgs
    {
        public bool IsEnabled { get; set; }
    }
}
