// Stand-in for the video management server's upgrade task request: a command for one server's upgrade, with the
// package (type, version and bitness, 32 or 64) it is about.

using System;

namespace CentralServer
{
    public class InstallationTaskRequest
    {
        /// <summary>
        /// The server's id.
        /// </summary>
        public int ObjectId { get; set; }

        public InstallationTaskCommands Command { get; set; }

        public int TargetArhitecture { get; set; }

        public Version TargetVersion { get; set; }

        public InstallationPackages PackageType { get; set; }
    }
}
