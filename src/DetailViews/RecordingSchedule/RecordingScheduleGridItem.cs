/*
 * Wraps one RecordingScheduleItem as a grid row. ScheduleItem splits its Time into DayId and a
 * time of day once, in the constructor, so those two values don't follow later changes to Source.
 * ProfileId reads through to Source every time.
 */
namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    using System;

    using Csc.Infrastructure;
    using Csc.Infrastructure.Bindings;

    using CentralServer;

    public class RecordingScheduleGridItem : ValidatableViewModel
    {
        public RecordingScheduleGridItem(RecordingScheduleItem recordingScheduleItem)
        {
            Source = recordingScheduleItem;

            var scheduleItem = new ScheduleItem(Source);

            DayId = scheduleItem.Day;
            Time = scheduleItem.Time;
        }

        public int DayId { get; }

        public int ProfileId => Source.RecordingProfileResourceId;

        public RecordingScheduleItem Source { get; }

        public DateTime Time { get; }
    }
}
