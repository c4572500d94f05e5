// Stand-in for the Direct2D schedule library's row of a schedule: one day (0 to 6 the week, then custom days) with
// its values over the day.
using System;

namespace Csc.D2D2.Schedule
{
    public class ScheduleRow
    {
        public ScheduleRow(int day)
        {
            Day = day;
            Intervals = new IntervalCollection<TimeSpan, int>(TimeSpan.Zero, TimeSpan.FromDays(1), 0);
        }

        public int Day { get; }

        public IntervalCollection<TimeSpan, int> Intervals { get; }
    }
}
