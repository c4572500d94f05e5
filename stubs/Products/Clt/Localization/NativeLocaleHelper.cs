// Stand-in for the video client library's locale helper: makes the library follow the UI culture of the thread.
using System.Globalization;
using System.Threading;

namespace Clt.Localization
{
    public static class NativeLocaleHelper
    {
        public static CultureInfo CurrentLocale { get; private set; } = CultureInfo.InvariantCulture;

        public static void UpdateLocale()
        {
            CurrentLocale = Thread.CurrentThread.CurrentUICulture;
        }
    }
}
