// Stand-in for the Direct2D schedule library's schedule scene: the week's day rows and custom day rows, the colors
// of the values, the value painted by a selection (ColorId) and the cell under the mouse.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Csc.D2D2.Schedule
{
    public class Schedule
    {
        private int _extraDays;

        public Schedule()
        {
            for (var day = 0; day < 7; day++)
                WeekDayRows.Add(new ScheduleRow(day));
        }

        public List<ScheduleRow> WeekDayRows { get; } = new List<ScheduleRow>();

        public List<ScheduleRow> CustomDayRows { get; } = new List<ScheduleRow>();

        public Dictionary<int, SharpDX.Color> Colors { get; } = new Dictionary<int, SharpDX.Color>();

        public int ColorId { get; set; }

        public ScheduleCell MouseCell { get; set; }

        /// <summary>
        /// The number of custom day rows (days 7, 8, ...).
        /// </summary>
        public int ExtraDays
        {
            get => _extraDays;
            set
            {
                _extraDays = Math.Max(0, value);
                while (CustomDayRows.Count > _extraDays)
                    CustomDayRows.RemoveAt(CustomDayRows.Count - 1);
                while (CustomDayRows.Count < _extraDays)
                    CustomDayRows.Add(new ScheduleRow(7 + CustomDayRows.Count));
            }
        }

        /// <summary>
        /// The intervals of the cell's row that overlap the cell.
        /// </summary>
        public IEnumerable<IntervalCollection<TimeSpan, int>.Interval> GetIntervals(ScheduleCell cell)
        {
            return cell.Row.Intervals.Where(x => x.Start < cell.End && x.End > cell.Start);
        }

        /// <summary>
        /// Clears every row back to value 0.
        /// </summary>
        public void Reset()
        {
            foreach (var row in WeekDayRows.Concat(CustomDayRows))
                row.Intervals.Clear();
        }
    }
}
