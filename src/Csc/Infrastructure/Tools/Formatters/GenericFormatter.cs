using System;
using System.Globalization;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Formats a value with the format given at the call: a composite format ("{0:0.0} s") or a
    /// plain format string ("0.0000"); without one, the value's text.
    /// </summary>
    public class GenericFormatter : Formatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                return null;
            }

            var provider = formatProvider ?? CultureInfo.CurrentCulture;
            if (string.IsNullOrEmpty(format))
            {
                return Convert.ToString(arg, provider);
            }

            if (format.Contains("{"))
            {
                return string.Format(provider, format, arg);
            }

            return arg is IFormattable formattable ? formattable.ToString(format, provider) : arg.ToString();
        }
    }
}
