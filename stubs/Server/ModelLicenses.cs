// Stand-in for the video management server's ModelLicenses values, with the members the console uses.

namespace CentralServer
{
    public enum ModelLicenses
    {
        None = 0,
        LicWebPage,
        WebPain,
        BasicMultichannel,
    }
}
