using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// Converts between the week days an editor shows (<see cref="WeekDays"/>) and
    /// <see cref="DayOfWeek"/> values.
    /// </summary>
    public static class WeekDayEditor
    {
        private static readonly Dictionary<DayOfWeek, WeekDays> Map = new Dictionary<DayOfWeek, WeekDays>
        {
            { DayOfWeek.Monday, WeekDays.Monday },
            { DayOfWeek.Tuesday, WeekDays.Tuesday },
            { DayOfWeek.Wednesday, WeekDays.Wednesday },
            { DayOfWeek.Thursday, WeekDays.Thursday },
            { DayOfWeek.Friday, WeekDays.Friday },
            { DayOfWeek.Saturday, WeekDays.Saturday },
            { DayOfWeek.Sunday, WeekDays.Sunday }
        };

        /// <summary>The set of the given days; null gives none.</summary>
        public static WeekDays ToWeekDays(IEnumerable<DayOfWeek> days)
        {
            var result = WeekDays.None;
            foreach (var day in days ?? Enumerable.Empty<DayOfWeek>())
            {
                result |= Map[day];
            }
            return result;
        }

        /// <summary>The days in the set, from Sunday to Saturday.</summary>
        public static IEnumerable<DayOfWeek> ToDaysOfWeek(WeekDays weekDays)
        {
            return Map.Where(x => (weekDays & x.Value) != 0).Select(x => x.Key).OrderBy(x => x).ToList();
        }
    }
}
