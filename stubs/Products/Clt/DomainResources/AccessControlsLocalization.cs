// Stand-in for the client library's localization of access control statuses and actions: a known token gets its
// localized title from the library's table, any other keeps the title the access control system gave. The stand-in
// library's table is empty, so the given title is kept (the token when there is none).
using System.Collections.Generic;

namespace Clt.DomainResources.AccessControls.Localization
{
    public static class AccessControlsLocalization
    {
        private static readonly Dictionary<string, string> StatusTitles = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> ActionTitles = new Dictionary<string, string>();

        public static string GetStatusTitle(string token, string title)
        {
            return Lookup(StatusTitles, token, title);
        }

        public static string GetActionTitle(string token, string title)
        {
            return Lookup(ActionTitles, token, title);
        }

        private static string Lookup(Dictionary<string, string> table, string token, string title)
        {
            if (token != null && table.TryGetValue(token, out var localized))
                return localized;
            return string.IsNullOrEmpty(title) ? token : title;
        }
    }
}
