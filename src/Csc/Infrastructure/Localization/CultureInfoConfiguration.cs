using System.Globalization;

namespace Csc.Infrastructure.Localization
{
    public static class CultureInfoConfiguration
    {
        /// <summary>
        /// The culture the user works in: the user interface culture of the system.
        /// </summary>
        public static CultureInfo GetPreferredCultureInfo()
        {
            return CultureInfo.InstalledUICulture;
        }
    }
}
