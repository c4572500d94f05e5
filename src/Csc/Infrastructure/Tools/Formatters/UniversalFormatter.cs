using System;
using System.Globalization;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Formats a value with a composite format string such as "{0:P1}"; null gives null.
    /// </summary>
    public class UniversalFormatter : Formatter
    {
        public UniversalFormatter(string compositeFormat)
        {
            CompositeFormat = compositeFormat ?? "{0}";
        }

        public string CompositeFormat { get; }

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                return null;
            }

            return string.Format(formatProvider ?? CultureInfo.CurrentCulture, CompositeFormat, arg);
        }
    }

    /// <summary>
    /// A UniversalFormatter for dates: a DateTime in UTC is shown in local time.
    /// </summary>
    public class UniversalDateTimeFormatter : UniversalFormatter
    {
        public UniversalDateTimeFormatter(string compositeFormat)
            : base(compositeFormat)
        {
        }

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is DateTime dateTime && dateTime.Kind == DateTimeKind.Utc)
            {
                arg = dateTime.ToLocalTime();
            }

            return base.Format(format, arg, formatProvider);
        }
    }
}
