using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Csc.Infrastructure.Validation
{
    /// <summary>
    /// Checks the rules of the view models use on entered values.
    /// </summary>
    public static class ValidationHelpers
    {
        private static readonly char[] ListSeparators = { ',', ';' };
        private static readonly Regex HostNameRegex = new Regex(
            @"^(?=.{1,253}$)([A-Za-z0-9]([A-Za-z0-9\-]{0,61}[A-Za-z0-9])?)(\.[A-Za-z0-9]([A-Za-z0-9\-]{0,61}[A-Za-z0-9])?)*\.?$",
            RegexOptions.Compiled);
        private static readonly Regex DataPropertyNameRegex = new Regex(@"^[A-Za-z_][A-Za-z0-9_]*$", RegexOptions.Compiled);
        private static readonly Regex PhoneNumberRegex = new Regex(@"^\+?[0-9 ()\-]{3,20}$", RegexOptions.Compiled);
        private static readonly Regex UserNameRegex = new Regex(@"^[^\s""/\\\[\]:;|=,+*?<>@]+(@[^\s]+)?$", RegexOptions.Compiled);

        /// <summary>
        /// True when min &lt;= value &lt;= max.
        /// </summary>
        public static bool IsInRange<T>(this T value, T min, T max) where T : IComparable<T>
        {
            return value.CompareTo(min) >= 0 && value.CompareTo(max) <= 0;
        }

        public static bool IsValidPort(this int port)
        {
            return port >= 1 && port <= 65535;
        }

        /// <summary>
        /// Whether the text is a valid port number.
        /// </summary>
        public static bool IsValidPort(this string port)
        {
            return int.TryParse(port?.Trim(), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out var value)
                   && IsValidPort(value);
        }

        public static bool IsValidIpAddress(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            if (!IPAddress.TryParse(value.Trim(), out var address))
            {
                return false;
            }

            // IPAddress.TryParse takes "1" as 0.0.0.1; an IPv4 address must have its four parts.
            return address.AddressFamily != AddressFamily.InterNetwork || value.Trim().Count(c => c == '.') == 3;
        }

        /// <summary>
        /// An address with a prefix length ("10.0.0.0/8") or a dotted mask ("10.0.0.0/255.0.0.0").
        /// </summary>
        public static bool IsValidIpWithMask(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            var parts = value.Split('/');
            if (parts.Length != 2 || !IsValidIpAddress(parts[0]))
            {
                return false;
            }

            if (int.TryParse(parts[1], out var prefix))
            {
                var max = IPAddress.Parse(parts[0]).AddressFamily == AddressFamily.InterNetwork ? 32 : 128;
                return prefix >= 0 && prefix <= max;
            }

            return IsValidIpAddress(parts[1]);
        }

        public static bool IsValidHostName(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            value = value.Trim();
            if (IsValidIpAddress(value))
            {
                return true;
            }

            // A name whose last label is all digits would be a malformed address, not a name.
            var lastLabel = value.TrimEnd('.').Split('.').Last();
            return HostNameRegex.IsMatch(value) && !lastLabel.All(char.IsDigit);
        }

        /// <summary>
        /// A host with an optional port: "host", "host:port", "[v6]:port".
        /// </summary>
        public static bool IsValidHostPort(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            value = value.Trim();
            if (value.StartsWith("["))
            {
                var end = value.IndexOf(']');
                if (end < 0 || !IsValidIpAddress(value.Substring(1, end - 1)))
                {
                    return false;
                }

                var rest = value.Substring(end + 1);
                return rest.Length == 0 || (rest[0] == ':' && int.TryParse(rest.Substring(1), out var p6) && IsValidPort(p6));
            }

            var colon = value.LastIndexOf(':');
            if (colon < 0 || value.IndexOf(':') != colon)
            {
                return IsValidHostName(value);
            }

            return IsValidHostName(value.Substring(0, colon))
                   && int.TryParse(value.Substring(colon + 1), out var port)
                   && IsValidPort(port);
        }

        public static bool IsValidUrl(string value)
        {
            return Uri.TryCreate(value?.Trim(), UriKind.Absolute, out var uri)
                   && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                   && !string.IsNullOrEmpty(uri.Host);
        }

        public static bool IsValidUri(string value)
        {
            return Uri.TryCreate(value?.Trim(), UriKind.Absolute, out _);
        }

        public static bool IsValidEmail(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            try
            {
                var address = new MailAddress(value.Trim());
                return address.Address == value.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// An e-mail address whose domain has at least one dot.
        /// </summary>
        public static bool IsValidEmailRequireDomain(string value)
        {
            if (!IsValidEmail(value))
            {
                return false;
            }

            var domain = value.Trim().Split('@').Last();
            return domain.Contains('.') && !domain.StartsWith(".") && !domain.EndsWith(".");
        }

        /// <summary>
        /// One or more e-mail addresses separated by ',' or ';'.
        /// </summary>
        public static bool IsValidEmailList(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            var items = value.Split(ListSeparators).Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
            return items.Count > 0 && items.All(IsValidEmail);
        }

        /// <summary>
        /// The items of a ',' or ';' separated list, trimmed, empty ones left out, joined by ';'.
        /// </summary>
        public static string TrimValueList(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            return string.Join(";", value.Split(ListSeparators).Select(x => x.Trim()).Where(x => x.Length > 0));
        }

        /// <summary>
        /// Whether every part of the list (split at the separators; empty parts left out) passes
        /// <paramref name="isValid"/>; an empty list passes.
        /// </summary>
        public static bool ValidateList(this string value, Func<string, bool> isValid, string[] separators)
        {
            return (value ?? string.Empty).Split(separators, StringSplitOptions.RemoveEmptyEntries).All(isValid);
        }

        public static bool IsValidDataPropertyName(this string value)
        {
            return !string.IsNullOrEmpty(value) && DataPropertyNameRegex.IsMatch(value);
        }

        public static bool IsValidPhoneNumber(this string value)
        {
            return !string.IsNullOrWhiteSpace(value) && PhoneNumberRegex.IsMatch(value.Trim()) && value.Any(char.IsDigit);
        }

        public static bool IsValidUserName(string value)
        {
            return !string.IsNullOrWhiteSpace(value) && UserNameRegex.IsMatch(value);
        }

        public static bool IsValidRegexpPattern(string value)
        {
            return ValidateRegexp(value, RegexOptions.None);
        }

        /// <summary>
        /// True when the pattern compiles with the options.
        /// </summary>
        public static bool ValidateRegexp(string pattern, RegexOptions options)
        {
            if (pattern == null)
            {
                return false;
            }

            try
            {
                new Regex(pattern, options);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// A path of the local file system or a UNC path, with no invalid characters.
        /// </summary>
        public static bool IsValidPath(string value)
        {
            return IsValidLocalPath(value) || IsValidUncPath(value);
        }

        /// <summary>
        /// A rooted path such as "C:\dir" or "/dir".
        /// </summary>
        public static bool IsValidLocalPath(string value)
        {
            if (string.IsNullOrWhiteSpace(value) || value.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return false;
            }

            if (Regex.IsMatch(value, @"^[A-Za-z]:\\"))
            {
                return value.Substring(3).IndexOfAny(new[] { ':', '*', '?', '"', '<', '>', '|' }) < 0;
            }

            return value.StartsWith("/");
        }

        /// <summary>
        /// A path of the form \\server\share[\...].
        /// </summary>
        public static bool IsValidUncPath(string value)
        {
            if (string.IsNullOrWhiteSpace(value) || !value.StartsWith(@"\\") || value.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                return false;
            }

            var parts = value.Substring(2).Split('\\');
            return parts.Length >= 2 && IsValidHostName(parts[0]) && parts[1].Length > 0;
        }

        public static bool IsValidDirectoryPath(string value)
        {
            return IsValidPath(value) && value.IndexOfAny(new[] { '*', '?' }) < 0;
        }
    }
}
