/*
 * Holds one scheduled event time as seconds since the start of the week and exposes the Day and
 * Time derived from it. Any change to SecondsSinceWeekStart recomputes both through ScheduleItem
 * and calls Update.
 */
using System;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.RecordingSchedule;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class ScheduledEventItem : ChangeableViewModel, ICloneable
    {
        private int _secondsSinceWeekStart;

        /// <summary>
        /// IsNew is set first. The field starts at 0, and the setter skips unchanged values, so
        /// passing 0 leaves Day at 0 and Time at its default.
        /// </summary>
        public ScheduledEventItem(int secondsSinceWeekStart, bool isNew)
        {
            IsNew = isNew;
            SecondsSinceWeekStart = secondsSinceWeekStart;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int SecondsSinceWeekStart
        {
            get => _secondsSinceWeekStart;
            set
            {
                if (!PropertyChangedNotifier.SetField(ref _secondsSinceWeekStart, value))
                {
                    return;
                }

                var item = new ScheduleItem(SecondsSinceWeekStart, 0);
                Day = item.Day;
                Time = item.Time;

                Update();
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; set; }

        [NotifyPropertyChanged(false)]
        public int Day { get; private set; }

        [NotifyPropertyChanged(false)]
        public DateTime Time { get; private set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so reference-type fields, including those of the
        /// base class, are shared with the original.
        /// </summary>
        public ScheduledEventItem Clone()
        {
            return (ScheduledEventItem)MemberwiseClone();
        }
    }
}
