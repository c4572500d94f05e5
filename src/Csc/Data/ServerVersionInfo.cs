using System;

namespace Csc.Data
{
    /// <summary>
    /// The version of the server the console is connected to.
    /// </summary>
    public class ServerVersionInfo
    {
        public ServerVersionInfo(Version productVersion)
        {
            ProductVersion = productVersion;
        }

        public Version ProductVersion { get; }
    }
}
