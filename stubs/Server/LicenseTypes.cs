// Stand-in for the video management server's licence editions.

namespace CentralServer
{
    public enum LicenseTypes
    {
        None,
        Free,
        SmallBusiness,
        Enterprise,
        NwBasic,
        ExpectJalleno,
    }
}
