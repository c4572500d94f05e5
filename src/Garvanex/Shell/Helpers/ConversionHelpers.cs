using System;

namespace Garvanex.Shell.Helpers
{
    /// <summary>
    /// Conversions between the server's values (UTC times, OLE Automation dates, seconds counted in
    /// server time) and the values the console shows (local times and seconds).
    /// </summary>
    public static class ConversionHelpers
    {
        public const int NumberOfSecondsInDay = 86400;

        // Range DateTime.FromOADate accepts.
        private const double MinOADate = -657435.0;
        private const double MaxOADate = 2958466.0;

        /// <summary>
        /// Marks an unset time. Its OA date is 0, like <see cref="ZeroTime"/>.
        /// </summary>
        public static readonly DateTime InvalidTime = DateTime.MinValue;

        /// <summary>
        /// The OA date 0 (30 December 1899, midnight).
        /// </summary>
        public static readonly DateTime ZeroTime = new DateTime(1899, 12, 30);

        /// <summary>
        /// Converts a server (UTC) time to local time. <see cref="InvalidTime"/> stays unchanged.
        /// </summary>
        public static DateTime FromServerToUiTime(this DateTime serverTime)
        {
            if (serverTime == InvalidTime)
                return serverTime;
            return DateTime.SpecifyKind(serverTime, DateTimeKind.Utc).ToLocalTime();
        }

        public static DateTime? FromServerToUiTime(this DateTime? serverTime)
        {
            return serverTime.HasValue ? FromServerToUiTime(serverTime.Value) : (DateTime?)null;
        }

        /// <summary>
        /// Converts a local time to server (UTC) time. <see cref="InvalidTime"/> stays unchanged.
        /// </summary>
        public static DateTime FromUiToServerTime(this DateTime uiTime)
        {
            if (uiTime == InvalidTime || uiTime.Kind == DateTimeKind.Utc)
                return uiTime;
            return DateTime.SpecifyKind(uiTime, DateTimeKind.Local).ToUniversalTime();
        }

        /// <summary>
        /// Converts seconds counted in server time within a period (a day or a week) to seconds in
        /// local time within the same period. The result lies in [0, period).
        /// </summary>
        public static int FromServerToUiSeconds1(this int seconds, int period)
        {
            return Wrap(seconds + GetUtcOffsetSeconds(), period);
        }

        /// <summary>
        /// Converts local seconds within a period to server seconds; the reverse of
        /// <see cref="FromServerToUiSeconds1"/>. The result lies in [0, period).
        /// </summary>
        public static int FromUiToServerSeconds1(this int seconds, int period)
        {
            return Wrap(seconds - GetUtcOffsetSeconds(), period);
        }

        public static int FromServerToUiSeconds(this int seconds, int period)
        {
            return FromServerToUiSeconds1(seconds, period);
        }

        public static int FromUiToServerSeconds(this int seconds, int period)
        {
            return FromUiToServerSeconds1(seconds, period);
        }

        /// <summary>
        /// Seconds since the start of the week (day 0) for the given day index and time of day.
        /// Day indexes from 7 on count custom days after the week.
        /// </summary>
        public static int ConvertWeekDayTimeToSeconds(this int day, DateTime time)
        {
            return day * NumberOfSecondsInDay + (int)(time.TimeOfDay.Ticks / TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// Seconds since Sunday midnight for the given week day and time of day.
        /// </summary>
        public static int ConvertWeekDayTimeToSeconds(this DayOfWeek day, DateTime time)
        {
            return ConvertWeekDayTimeToSeconds((int)day, time);
        }

        /// <summary>
        /// A DateTime counted from tick zero whose time of day is the given seconds within a day.
        /// </summary>
        public static DateTime ConvertSecondsToDateTime(this int seconds)
        {
            return new DateTime(Wrap(seconds, NumberOfSecondsInDay) * TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// Reads an OA date; a value that is no OA date gives <see cref="InvalidTime"/>.
        /// </summary>
        public static DateTime FromAODate(this double value)
        {
            if (double.IsNaN(value) || value <= MinOADate || value >= MaxOADate)
                return InvalidTime;
            return DateTime.FromOADate(value);
        }

        /// <summary>
        /// Reads an OA date; zero and invalid values give null.
        /// </summary>
        public static DateTime? DoubleToDate(this double value)
        {
            return FromAODate(value).ConvertToNullIfInvalidOrZero();
        }

        public static bool IsInvalidOrZero(this DateTime value)
        {
            return value == InvalidTime || value == ZeroTime;
        }

        public static DateTime? ConvertToNullIfInvalidOrZero(this DateTime value)
        {
            return IsInvalidOrZero(value) ? (DateTime?)null : value;
        }

        /// <summary>
        /// The time-of-day part of an OA date. For dates before 1899-12-30 the OA value is negative
        /// but its fraction still counts forward from midnight, so the fraction is taken as positive.
        /// </summary>
        public static double GetFractionalPart(this double value)
        {
            return Math.Abs(value - Math.Truncate(value));
        }

        /// <summary>
        /// Drops the part below whole seconds.
        /// </summary>
        public static DateTime Floor(this DateTime value)
        {
            return new DateTime(value.Ticks - value.Ticks % TimeSpan.TicksPerSecond, value.Kind);
        }

        /// <summary>
        /// Rounds up to the next whole second when there is a part below whole seconds.
        /// </summary>
        public static DateTime Ceil(this DateTime value)
        {
            var floor = Floor(value);
            return floor == value || floor.Ticks > DateTime.MaxValue.Ticks - TimeSpan.TicksPerSecond
                ? floor
                : floor.AddSeconds(1);
        }

        /// <summary>
        /// A result code of 0 (success) is shown as no result.
        /// </summary>
        public static int? ConvertToNullableResult(this int result)
        {
            return result == 0 ? (int?)null : result;
        }

        private static int GetUtcOffsetSeconds()
        {
            return (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalSeconds;
        }

        private static int Wrap(int seconds, int period)
        {
            return (seconds % period + period) % period;
        }
    }
}
