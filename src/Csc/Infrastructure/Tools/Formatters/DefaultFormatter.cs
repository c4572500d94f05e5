using System;
using System.Globalization;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows a value as its own text (with the format, when one is given and the value takes it);
    /// null gives null. Name tells formatters set in a designer apart.
    /// </summary>
    public class DefaultFormatter : Formatter
    {
        public string Name { get; set; }

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(format) && arg is IFormattable formattable)
            {
                return formattable.ToString(format, CultureInfo.CurrentCulture);
            }

            return arg.ToString();
        }
    }
}
