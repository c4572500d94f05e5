using System;
using System.Globalization;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// The text of a schedule day: 0 to 6 are the days of the week (0 is Sunday, as DayOfWeek),
    /// 7 to 11 the custom days a user calendar assigns to dates.
    /// </summary>
    public class DayFormatter : Formatter
    {
        private const int DaysInWeek = 7;
        private const int DayCount = 12;

        public static bool IsWeekDay(int day)
        {
            return day >= 0 && day < DaysInWeek;
        }

        public static bool IsCustomDay(int day)
        {
            return day >= DaysInWeek && day < DayCount;
        }

        public override string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                return string.Empty;
            }

            int day;
            try
            {
                day = Convert.ToInt32(arg, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return arg.ToString();
            }

            if (IsWeekDay(day))
            {
                return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)day);
            }

            return IsCustomDay(day)
                ? string.Format(CultureInfo.CurrentCulture, "Custom day {0}", day - DaysInWeek + 1)
                : day.ToString(CultureInfo.CurrentCulture);
        }
    }
}
