// Stand-in for the video management server's InstallationPackages values, with the members the console uses. The
// console names each client package in more than one way (Console32X, Console32 and Console are the 32-bit
// console); such names are one value.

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
        Console = Console32X,
        Console32 = Console32X,
        Console64 = Console64X,
        Recording = Recording32X,
        Recording32 = Recording32X,
        Recording64 = Recording64X,
        Monitor = Monitor32X,
        Monitor32 = Monitor32X,
        Monitor64 = Monitor64X,
        HotFix = Hotfix32X,
        HotFix32 = Hotfix32X,
        HotFix64 = Hotfix64X,
    }
}
