// Stand-in for the video client library's localized strings table. The stand-in library carries no strings of its
// own, so the table is empty.
using System.Collections.Generic;

namespace Clt.Localization
{
    public static class Helpers
    {
        public static IDictionary<string, string> GetTable()
        {
            return new Dictionary<string, string>();
        }
    }
}
