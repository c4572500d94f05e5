// Stand-in for the Direct2D schedule library's cell of a schedule grid: a row and a time span of it.
using System;

namespace Csc.D2D2.Schedule
{
    public class ScheduleCell
    {
        public ScheduleCell(ScheduleRow row, TimeSpan start, TimeSpan end)
        {
            Row = row;
            Start = start;
            End = end;
        }

        public ScheduleRow Row { get; }

        public TimeSpan Start { get; }

        public TimeSpan End { get; }
    }
}
