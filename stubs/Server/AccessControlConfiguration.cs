// Stand-in for the video management server's AccessControlConfiguration data: the server-wide settings of access
// control (the colour shown for each severity), kept in the server's policies.

using System.Collections.Generic;
using System.Drawing;

namespace CentralServer
{
    public class AccessControlConfiguration
    {
        public Dictionary<AccessControlSeverities, Color> SeverityColors { get; set; } = new Dictionary<AccessControlSeverities, Color>();
    }
}
