using System;
using System.Net;
using System.Text.RegularExpressions;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows HTML text as plain text: line breaks become new lines, other tags are dropped and
    /// entities decoded.
    /// </summary>
    public class HtmlToPlainTextFormatter : Formatter
    {
        private static readonly Regex LineBreak = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex Tag = new Regex(@"<[^>]*>", RegexOptions.Compiled);

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            var html = arg?.ToString();
            if (html == null)
            {
                return null;
            }

            return WebUtility.HtmlDecode(Tag.Replace(LineBreak.Replace(html, Environment.NewLine), string.Empty));
        }
    }
}
