using System;
using System.Globalization;

namespace Csc.Infrastructure.Utililities
{
    public static class Conversion
    {
        /// <summary>
        /// The value's text through the formatter (ToString without one; null stays null).
        /// </summary>
        public static string FormatWith(this object value, ICustomFormatter formatter, string format = null)
        {
            if (formatter != null)
            {
                return formatter.Format(format, value, CultureInfo.CurrentCulture);
            }

            if (value == null)
            {
                return null;
            }

            return value is IFormattable formattable ? formattable.ToString(format, CultureInfo.CurrentCulture) : value.ToString();
        }
    }
}
