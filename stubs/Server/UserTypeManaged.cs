// Stand-in for the video management server's UserTypeManaged values, with the members the console uses.

namespace CentralServer
{
    public enum UserTypeManaged
    {
        Normal,
        SingleLogon,
        Ldap,
        Local,
        Windows,
        Direct,
        Service,
        User,
        External,
        Standard,
    }
}
