// Stand-in for the video management server's regular expression check: whether a pattern the server is to match
// texts with is a valid expression. The stand-in checks it with the .NET expression parser.

using System;
using System.Text.RegularExpressions;

namespace CentralServer
{
    public static class BoostRegex
    {
        /// <summary>
        /// Whether the pattern is a valid regular expression (an empty pattern is not).
        /// </summary>
        public static bool QuickValidate(string pattern, bool caseSensitive)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return false;
            }

            try
            {
                new Regex(pattern, caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
