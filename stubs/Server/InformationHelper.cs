// Stand-in for the video management server's information about the server installed on this machine. The
// stand-in server is not installed: it runs inside the console's process and keeps its configuration in memory.

using System.Diagnostics;

namespace CentralServer
{
    public static class InformationHelper
    {
        /// <summary>
        /// No server product is installed here.
        /// </summary>
        public static ProductTypes GetServerProductType()
        {
            return ProductTypes.None;
        }

        /// <summary>
        /// The server runs in this process.
        /// </summary>
        public static int GetServerProcessId()
        {
            using (var process = Process.GetCurrentProcess())
            {
                return process.Id;
            }
        }

        /// <summary>
        /// There is no local configuration file.
        /// </summary>
        public static object GetServerLocalConfig()
        {
            return null;
        }

        /// <summary>
        /// The stand-in's configuration files have one format, so there is nothing to upgrade.
        /// </summary>
        public static void UpgradeConfigurationDB(string filename, bool createBackup)
        {
        }
    }
}
