/*
 * Adds one to int and long values, so index 0 shows as 1; any other value shows its own text, and
 * null gives null.
 */
using System;
using System.Globalization;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows a zero-based index as the one-based number users count with.
    /// </summary>
    public class DisplayIndexFormatter : Formatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            switch (arg)
            {
                case int index:
                    // Uses the given provider, or the current culture when none is passed.
                    return (index + 1).ToString(formatProvider ?? CultureInfo.CurrentCulture);
                case long index:
                    return (index + 1).ToString(formatProvider ?? CultureInfo.CurrentCulture);
                default:
                    return arg?.ToString();
            }
        }
    }
}
