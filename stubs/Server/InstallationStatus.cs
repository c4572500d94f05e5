// Stand-in for the video management server's InstallationStatus data: the software and upgrade state of its servers.

using System.Collections.Generic;

namespace CentralServer
{
    public class InstallationStatus
    {
        public List<InstallationServerStatus> ServerStatuses { get; set; } = new List<InstallationServerStatus>();
    }
}
