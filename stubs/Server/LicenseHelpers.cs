// Stand-in for the video management server's naming of licences: a licence's edition is named after its type.

namespace CentralServer
{
    public static class LicenseHelpers
    {
        public static string GetLicenseEditionName(License license)
        {
            return license?.Type.ToString();
        }
    }
}
