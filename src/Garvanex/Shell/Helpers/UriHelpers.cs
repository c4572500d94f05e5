using System;
using System.Collections.Generic;

namespace Garvanex.Shell.Helpers
{
    public static class UriHelpers
    {
        /// <summary>
        /// The name=value pairs of the uri's query (and of its fragment, where sign-in answers may
        /// put them), unescaped, in their order; a name without '=' gets an empty value.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, string>> GetUriParameters(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            var parameters = new List<KeyValuePair<string, string>>();
            foreach (var part in new[] { uri.Query, uri.Fragment })
            {
                if (string.IsNullOrEmpty(part) || part.Length < 2)
                {
                    continue;
                }

                foreach (var pair in part.Substring(1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var index = pair.IndexOf('=');
                    var name = index < 0 ? pair : pair.Substring(0, index);
                    var value = index < 0 ? string.Empty : pair.Substring(index + 1);
                    parameters.Add(new KeyValuePair<string, string>(Unescape(name), Unescape(value)));
                }
            }

            return parameters;
        }

        private static string Unescape(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }
    }
}
