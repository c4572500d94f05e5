using System;
using System.Net;

namespace Garvanex.Shell.Helpers
{
    public static class IpHelper
    {
        /// <summary>
        /// True for "localhost" and for loopback addresses (127.x.x.x, ::1, also in brackets);
        /// false for any other host.
        /// </summary>
        public static bool GetIsIsLoopbackAddress(string host)
        {
            if (string.IsNullOrWhiteSpace(host))
            {
                return false;
            }

            host = host.Trim();
            if (string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (host.StartsWith("[", StringComparison.Ordinal) && host.EndsWith("]", StringComparison.Ordinal))
            {
                host = host.Substring(1, host.Length - 2);
            }

            return IPAddress.TryParse(host, out var address) && IPAddress.IsLoopback(address);
        }
    }
}
