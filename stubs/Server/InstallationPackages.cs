// Stand-in for the video management server's InstallationPackages values, with the members the console uses.

namespace CentralServer
{
    public enum InstallationPackages
    {
        Console32X,
        Console64X,
        Monitor32X,
        Monitor64X,
        Recording32X,
        Recording64X,
        Hotfix32X,
        Hotfix64X,
        Unknown,
        CscServerUpgradePackage32,
        CscServerUpgradePackage64,
        CscServerHotFixPackage32,
        CscServerHotFixPackage64,
        Console,
        Console32,
        Console64,
        Recording32,
        Recording64,
        Monitor32,
        Monitor64,
        HotFix32,
        HotFix64,
    }
}
