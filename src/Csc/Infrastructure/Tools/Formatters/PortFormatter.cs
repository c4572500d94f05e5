/*
 * Prints primitive numbers as plain invariant digits and leaves every other value as its own text.
 */
using System;
using System.Globalization;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows a port number without digit grouping; 0 (no port) shows nothing.
    /// </summary>
    public class PortFormatter : Formatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                return null;
            }

            if (arg is IConvertible convertible && arg.GetType().IsPrimitive)
            {
                // Every primitive numeric type goes through Int64, so 8080 prints as "8080" in
                // every culture, while 0 returns an empty string.
                var port = convertible.ToInt64(CultureInfo.InvariantCulture);
                return port == 0 ? string.Empty : port.ToString(CultureInfo.InvariantCulture);
            }

            return arg.ToString();
        }
    }
}
