using System;
using System.Globalization;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// Shows a day of the week (a DayOfWeek or its number, 0 is Sunday) by its name in the
    /// current culture.
    /// </summary>
    public class WeekDayFormatter : Formatter
    {
        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            switch (arg)
            {
                case DayOfWeek day:
                    return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(day);
                case int number when number >= 0 && number < 7:
                    return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)number);
                default:
                    return arg?.ToString();
            }
        }
    }
}
