using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Csc.D2D2.Schedule;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    /// <summary>
    /// Week editor of a recording schedule: each recording profile has a colour, the user picks a
    /// profile and paints the hours it records; custom days follow the week. The schedule is a
    /// list of switches (<see cref="ScheduleItem"/>): from its start time on, the item's profile
    /// records, until the next item's start. Value 0 means no profile.
    /// </summary>
    public class RecordingScheduleEditor : CscXtraUserControl
    {
        private const int WeekSeconds = 7 * 86400;
        private const int DaySeconds = 86400;

        private static readonly SharpDX.Color[] Palette =
        {
            SharpDX.Color.Green, SharpDX.Color.Orange, SharpDX.Color.CornflowerBlue, SharpDX.Color.Purple,
            SharpDX.Color.Gold, SharpDX.Color.Teal, SharpDX.Color.Brown, SharpDX.Color.HotPink
        };

        private readonly ListBoxControl _profiles;
        private readonly CscXtraScrollableControl _scrollable;
        private readonly Garvanex.Controls.Schedule.GarvanexWeekSchedule _schedule;
        private IList<IResource> _profileList = new List<IResource>();

        public RecordingScheduleEditor()
        {
            _profiles = new ListBoxControl { Name = "_profiles", Dock = DockStyle.Left, Width = 180 };
            // Mono's auto-scroll throws while the area is about as narrow as its scroll bars (as the page is laid out
            // before the dialog has its size), so the area is never that narrow.
            _scrollable = new CscXtraScrollableControl { Name = "_scrollable", Dock = DockStyle.Fill, MinimumSize = new System.Drawing.Size(50, 0) };
            _schedule = new Garvanex.Controls.Schedule.GarvanexWeekSchedule
            {
                Name = "_schedule",
                Dock = DockStyle.Top,
                AutoSize = true,
                ExtraDays = 5,
                MinimumSize = new System.Drawing.Size(500, 100)
            };

            SuspendLayout();
            _scrollable.Controls.Add(_schedule);
            Controls.Add(_scrollable);
            Controls.Add(_profiles);
            Name = "RecordingScheduleEditor";
            ResumeLayout(false);

            _profiles.SelectedIndexChanged += Profiles_SelectedIndexChanged;
            _schedule.SelectionStart += Schedule_SelectionStart;
            UpdateColors();
        }

        public event EventHandler DataUpdated
        {
            add { _schedule.DataUpdated += value; }
            remove { _schedule.DataUpdated -= value; }
        }

        /// <summary>
        /// The recording profiles that can be painted; each gets a colour of its own.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<IResource> Profiles
        {
            get => _profileList;
            set
            {
                _profileList = value ?? new List<IResource>();
                UpdateColors();
            }
        }

        private void UpdateColors()
        {
            var scene = _schedule.ScheduleScene;
            scene.Colors.Clear();
            scene.Colors.Add(0, SharpDX.Color.White);
            for (var i = 0; i < _profileList.Count; i++)
            {
                scene.Colors[_profileList[i].Id] = Palette[i % Palette.Length];
            }

            _profiles.Items.Clear();
            foreach (var profile in _profileList)
                _profiles.Items.Add(profile.Title);
            if (_profileList.Count > 0)
                _profiles.SelectedIndex = 0;
            scene.ColorId = _profileList.Count > 0 ? _profileList[0].Id : 0;
        }

        private void Profiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            var index = _profiles.SelectedIndex;
            _schedule.ScheduleScene.ColorId = index >= 0 && index < _profileList.Count ? _profileList[index].Id : 0;
        }

        /// <summary>
        /// Dragging from a cell that already holds the chosen profile clears it; otherwise it
        /// paints the chosen profile.
        /// </summary>
        private void Schedule_SelectionStart(object sender, CancelEventArgs e)
        {
            var scene = _schedule.ScheduleScene;
            var cell = scene.MouseCell;
            if (cell == null)
            {
                e.Cancel = true;
                return;
            }

            var index = _profiles.SelectedIndex;
            var chosen = index >= 0 && index < _profileList.Count ? _profileList[index].Id : 0;
            scene.ColorId = scene.GetIntervals(cell).Any(x => x.Value == chosen) ? 0 : chosen;
        }

        /// <summary>
        /// The painted schedule as switches: one item where the week's profile changes (times in
        /// the server's week seconds), then the changes within each custom day.
        /// </summary>
        public IList<ScheduleItem> GetCurrentItems()
        {
            var result = new List<ScheduleItem>();

            var week = new IntervalCollection<TimeSpan, int>(TimeSpan.Zero, TimeSpan.FromDays(7), 0);
            foreach (var row in _schedule.ScheduleScene.WeekDayRows)
            {
                foreach (var interval in row.Intervals)
                {
                    week.Add(TimeSpan.FromTicks(row.Day * TimeSpan.TicksPerDay + interval.Start.Ticks),
                        TimeSpan.FromTicks(row.Day * TimeSpan.TicksPerDay + interval.End.Ticks), interval.Value);
                }
            }

            var previous = (int?)null;
            foreach (var interval in week)
            {
                if (previous == interval.Value)
                    continue;
                previous = interval.Value;
                var start = ((int)interval.Start.TotalSeconds).FromUiToServerSeconds1(WeekSeconds);
                result.Add(new ScheduleItem(start, interval.Value));
            }

            foreach (var row in _schedule.ScheduleScene.CustomDayRows)
            {
                var dayPrevious = (int?)null;
                foreach (var interval in row.Intervals)
                {
                    if (dayPrevious == interval.Value)
                        continue;
                    dayPrevious = interval.Value;
                    var start = ((int)interval.Start.TotalSeconds).FromUiToServerSeconds1(DaySeconds) + row.Day * DaySeconds;
                    result.Add(new ScheduleItem(start, interval.Value));
                }
            }

            return result;
        }

        /// <summary>
        /// Shows the switches: each week item's profile lasts until the next week item (the last
        /// one wraps to the first); each custom-day item lasts until the next item of its day.
        /// </summary>
        public void LoadScheduleItems(IList<ScheduleItem> items)
        {
            var scene = _schedule.ScheduleScene;
            scene.Reset();
            if (items == null || items.Count == 0)
                return;

            var weekItems = items.Where(x => x.Day < 7)
                .Select(x => new { Start = x.StartTime.FromServerToUiSeconds1(WeekSeconds), x.Value })
                .OrderBy(x => x.Start)
                .ToList();
            var week = new IntervalCollection<TimeSpan, int>(TimeSpan.Zero, TimeSpan.FromDays(7), 0);
            for (var i = 0; i < weekItems.Count; i++)
            {
                var start = weekItems[i].Start;
                var end = i + 1 < weekItems.Count ? weekItems[i + 1].Start : WeekSeconds;
                week.Add(TimeSpan.FromSeconds(start), TimeSpan.FromSeconds(end), weekItems[i].Value);
            }
            // Before the first switch of the week, the last one still holds.
            if (weekItems.Count > 0 && weekItems[0].Start > 0)
                week.Add(TimeSpan.Zero, TimeSpan.FromSeconds(weekItems[0].Start), weekItems[weekItems.Count - 1].Value);

            foreach (var interval in week)
            {
                for (var day = interval.Start.Days; day < 7 && TimeSpan.FromDays(day) < interval.End; day++)
                {
                    var row = scene.WeekDayRows.FirstOrDefault(x => x.Day == day);
                    var from = day == interval.Start.Days ? TimeSpan.FromTicks(interval.Start.Ticks % TimeSpan.TicksPerDay) : TimeSpan.Zero;
                    row?.Intervals.Add(from, interval.Value);
                }
            }

            foreach (var dayItems in items.Where(x => x.Day >= 7).GroupBy(x => x.Day))
            {
                var row = scene.CustomDayRows.FirstOrDefault(x => x.Day == dayItems.Key);
                if (row == null)
                    continue;
                foreach (var item in dayItems)
                {
                    var seconds = (item.StartTime - dayItems.Key * DaySeconds).FromServerToUiSeconds1(DaySeconds);
                    row.Intervals.Add(TimeSpan.FromSeconds(seconds), item.Value);
                }
            }
        }
    }
}
