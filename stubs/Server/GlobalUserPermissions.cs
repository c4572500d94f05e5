// Stand-in for the video management server's GlobalUserPermissions values, with the members the console uses.

using System.ComponentModel;

namespace CentralServer
{
    public enum GlobalUserPermissions
    {
        [Description("Avenida advanced devices")]
        AvenidaAdvancedDevices,
    }
}
