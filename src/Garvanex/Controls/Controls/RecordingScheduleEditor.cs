using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.D2D2.Schedule;
using Garvanex.Controls.Schedule;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.RecordingSchedule;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// The weekly recording schedule: each day row shows which recording profile records when.
    /// The schedule is a list of change points (from a time on, a profile records, 0 for none)
    /// that wrap around the week; extra (custom) days, when shown, start with no recording.
    /// </summary>
    public class RecordingScheduleEditor : GarvanexWeekSchedule
    {
        private const int DaySeconds = 24 * 60 * 60;
        private const int WeekSeconds = 7 * DaySeconds;

        private static readonly SharpDX.Color[] Palette =
        {
            new SharpDX.Color(76, 175, 80), new SharpDX.Color(33, 150, 243), new SharpDX.Color(255, 152, 0),
            new SharpDX.Color(156, 39, 176), new SharpDX.Color(244, 67, 54), new SharpDX.Color(0, 150, 136)
        };

        private BindingList<IResource> _profiles;

        /// <summary>
        /// The recording profiles that can be painted; each gets its colour, and the first is the
        /// one painted.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<IResource> Profiles
        {
            get { return _profiles; }
            set
            {
                if (_profiles != null)
                {
                    _profiles.ListChanged -= Profiles_ListChanged;
                }

                _profiles = value;
                if (_profiles != null)
                {
                    _profiles.ListChanged += Profiles_ListChanged;
                }

                ShowProfiles();
            }
        }

        /// <summary>
        /// Shows the schedule <paramref name="items"/> (change points in server time).
        /// </summary>
        public void LoadScheduleItems(IList<ScheduleItem> items)
        {
            var scene = ScheduleScene;
            var byDay = (items ?? new List<ScheduleItem>()).GroupBy(x => x.Day).ToDictionary(x => x.Key, x => x.OrderBy(i => i.Time).ToList());
            var week = (items ?? new List<ScheduleItem>()).Where(x => x.Day < 7).OrderBy(x => x.Day).ThenBy(x => x.Time).ToList();
            var carried = week.Count > 0 ? week[week.Count - 1].Value : 0;
            foreach (var row in scene.WeekDayRows.Concat(scene.CustomDayRows))
            {
                row.Intervals.Clear();
                var start = row.Day < 7 ? carried : 0;
                row.Intervals.Add(TimeSpan.Zero, start);
                if (byDay.TryGetValue(row.Day, out var dayItems))
                {
                    foreach (var item in dayItems)
                    {
                        row.Intervals.Add(item.Time.TimeOfDay, item.Value);
                    }

                    if (row.Day < 7)
                    {
                        carried = dayItems[dayItems.Count - 1].Value;
                    }
                }
            }

            Invalidate(true);
        }

        /// <summary>
        /// The schedule shown, as change points in server time (a change only where the profile
        /// differs from the one before, around the week).
        /// </summary>
        public IList<ScheduleItem> GetCurrentItems()
        {
            var scene = ScheduleScene;
            var result = new List<ScheduleItem>();
            var week = scene.WeekDayRows.OrderBy(x => x.Day)
                .SelectMany(row => row.Intervals.Select(x => new { row.Day, x.Start, x.Value }))
                .ToList();
            for (int i = 0; i < week.Count; i++)
            {
                var previous = week[(i + week.Count - 1) % week.Count].Value;
                if (week[i].Value != previous || week.Count == 1 && week[i].Value != 0)
                {
                    var uiSeconds = week[i].Day * DaySeconds + (int)week[i].Start.TotalSeconds;
                    result.Add(new ScheduleItem(uiSeconds.FromUiToServerSeconds1(WeekSeconds), week[i].Value));
                }
            }

            foreach (var row in scene.CustomDayRows)
            {
                var previous = 0;
                foreach (var interval in row.Intervals)
                {
                    if (interval.Value != previous)
                    {
                        var server = row.Day * DaySeconds + ((int)interval.Start.TotalSeconds).FromUiToServerSeconds1(DaySeconds);
                        result.Add(new ScheduleItem(server, interval.Value));
                    }

                    previous = interval.Value;
                }
            }

            return result;
        }

        private void Profiles_ListChanged(object sender, ListChangedEventArgs e)
        {
            ShowProfiles();
        }

        private void ShowProfiles()
        {
            var scene = ScheduleScene;
            scene.Colors.Clear();
            var profiles = _profiles?.ToList() ?? new List<IResource>();
            for (int i = 0; i < profiles.Count; i++)
            {
                scene.Colors[profiles[i].Id] = Palette[i % Palette.Length];
            }

            scene.ColorId = profiles.Count > 0 ? profiles[0].Id : 0;
            Invalidate(true);
        }
    }
}
