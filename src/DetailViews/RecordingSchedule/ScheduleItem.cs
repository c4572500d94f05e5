/*
 * Turns a server schedule time, given in seconds, into a day index and a time of day for display,
 * while keeping the raw StartTime and Value.
 */
using System;
using CentralServer;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    public class ScheduleItem
    {
        #region Constructors

        public ScheduleItem(int startTime, int value)
        {
            StartTime = startTime;
            Value = value;

            int seconds;
            // Below WeekSeconds, the whole value is converted over a week span and then split. For
            // example, if the conversion gives one day plus 3600 seconds, Day is 1 and Time is
            // 01:00 on DateTime's first date.
            if (startTime < Constants.TimeConstants.WeekSeconds)
            {
                seconds = startTime.FromServerToUiSeconds1(Constants.TimeConstants.WeekSeconds);
                Day = seconds / Constants.TimeConstants.DaySeconds;
                Time = new DateTime((seconds % Constants.TimeConstants.DaySeconds) * TimeSpan.TicksPerSecond);
            }
            else
            {
                // At or above WeekSeconds, Day is taken from the raw value. Only the part within
                // the day is converted, over a one-day span, and Day's whole days are added back;
                // the modulo then strips them again to leave the time of day.
                Day = startTime / Constants.TimeConstants.DaySeconds;
                var recurringSeconds = startTime.FromServerToUiSeconds1(Constants.TimeConstants.DaySeconds) + (Day * Constants.TimeConstants.DaySeconds);
                Time = new DateTime((recurringSeconds % Constants.TimeConstants.DaySeconds) * TimeSpan.TicksPerSecond);
            }
        }

        /// <summary>
        /// StartTime comes from the item's Time, and Value from its RecordingProfileResourceId.
        /// </summary>
        public ScheduleItem(RecordingScheduleItem recordingScheduleItem)
            : this(recordingScheduleItem.Time, recordingScheduleItem.RecordingProfileResourceId)
        {
        }

        #endregion Constructors

        #region Properties

        public int StartTime { get; }
        public int Value { get; }

        #endregion Properties

        #region Calculated Properties

        public int Day { get; }
        public DateTime Time { get; }

        #endregion Calculated Properties
    }
}
