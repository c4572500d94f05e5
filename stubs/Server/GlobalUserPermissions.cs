// Stand-in for the video management server's GlobalUserPermissions values, with the members the console uses.

namespace CentralServer
{
    public enum GlobalUserPermissions
    {
        AvenidaAdvancedDevices,
    }
}
