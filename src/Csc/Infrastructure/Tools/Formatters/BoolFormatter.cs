/*
 * Maps a boxed bool to one of the two words fixed at construction, ignoring the format and
 * provider arguments; any other value falls back to its own ToString.
 */
using System;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows a bool with its two words (yes/no, enabled/disabled); null gives null.
    /// </summary>
    public class BoolFormatter : Formatter
    {
        private readonly string _trueText;
        private readonly string _falseText;

        public BoolFormatter(string trueText, string falseText)
        {
            _trueText = trueText;
            _falseText = falseText;
        }

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // A nullable bool that holds a value boxes as a plain bool, so it matches here too.
            if (arg is bool value)
            {
                return value ? _trueText : _falseText;
            }

            return arg?.ToString();
        }
    }
}
