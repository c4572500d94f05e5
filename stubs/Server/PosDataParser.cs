// Stand-in for the video management server's PosDataParser: reads point-of-sale data with a profile's settings
// (code page, line separator, cleaning) and sorts its lines by the profile's rules, as the server does with the data
// it receives.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CentralServer
{
    public class PosDataParser : IDisposable
    {
        private readonly DataSourceProfilePosConfig _config;

        public PosDataParser(DataSourceProfilePosConfig config)
        {
            _config = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// The data as text in the profile's code page (UTF-8 for 0 or an unknown one), without control characters
        /// other than line breaks and tabs when the profile removes non-printable characters.
        /// </summary>
        public string ConvertData(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return string.Empty;
            }

            var text = GetEncoding().GetString(data);
            if (_config.Flags.HasFlag(PosConfigFlags.RemoveNonPrintableCharacters))
            {
                var keep = _config.LineSeparator ?? string.Empty;
                text = new string(text.Where(x => !char.IsControl(x) || x == '\r' || x == '\n' || x == '\t' || keep.IndexOf(x) >= 0).ToArray());
            }

            return text;
        }

        /// <summary>
        /// The data's non-empty lines, each with the first rule (in the profile's order) whose text it matches: the
        /// rule's database field and flags, and the rule's variable set to the line's value (the first group of a
        /// regular expression, else the whole line).
        /// </summary>
        public List<PosData> ProcessData(byte[] data)
        {
            var result = new List<PosData>();
            foreach (var line in SplitLines(ConvertData(data)))
            {
                var item = new PosData { Text = line };
                foreach (var rule in _config.Rules ?? new List<DataSourceProfilePosConfig.Rule>())
                {
                    if (rule == null || string.IsNullOrEmpty(rule.Text) || !TryMatch(rule, line, out var value))
                    {
                        continue;
                    }

                    item.DataId = rule.DbField?.Id;
                    item.Flags = rule.Flags;
                    if (!string.IsNullOrEmpty(rule.VariableName))
                    {
                        item.Variables[rule.VariableName] = value;
                    }

                    break;
                }

                result.Add(item);
            }

            return result;
        }

        public void Dispose()
        {
        }

        private Encoding GetEncoding()
        {
            if (_config.CharacterSet > 0)
            {
                try
                {
                    return Encoding.GetEncoding(_config.CharacterSet);
                }
                catch (ArgumentException)
                {
                }
                catch (NotSupportedException)
                {
                }
            }

            return Encoding.UTF8;
        }

        private IEnumerable<string> SplitLines(string text)
        {
            var separator = string.IsNullOrEmpty(_config.LineSeparator) ? "\n" : _config.LineSeparator;
            return text.Split(new[] { separator }, StringSplitOptions.None)
                .Select(x => x.Trim('\r', '\n'))
                .Where(x => x.Length > 0);
        }

        private static bool TryMatch(DataSourceProfilePosConfig.Rule rule, string line, out string value)
        {
            value = null;
            var ignoreCase = rule.Flags.HasFlag(PosConfigRuleFlags.CaseInsensitive);
            if (rule.Flags.HasFlag(PosConfigRuleFlags.Regex) && !rule.Flags.HasFlag(PosConfigRuleFlags.PlainText))
            {
                Match match;
                try
                {
                    match = Regex.Match(line, rule.Text, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None, TimeSpan.FromSeconds(1));
                }
                catch (ArgumentException)
                {
                    return false;
                }
                catch (RegexMatchTimeoutException)
                {
                    return false;
                }

                if (!match.Success)
                {
                    return false;
                }

                value = match.Groups.Count > 1 ? match.Groups[1].Value : line;
                return true;
            }

            if (line.IndexOf(rule.Text, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) < 0)
            {
                return false;
            }

            value = line;
            return true;
        }
    }
}
