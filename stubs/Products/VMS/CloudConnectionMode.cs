// Stand-in for the ways a console connects to a server through the cloud connector.
using System;
using System.Collections.Generic;

namespace VMS
{
    public enum CloudConnectionMode
    {
        Direct, Relay, Reverse
    }
}
