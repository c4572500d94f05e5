using System;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    /// <summary>
    /// Represents a class used in grid binding.
    /// </summary>
    public class EventScheduleGridItem
    {
        /// <summary>
        /// Creates a new instance of <see cref="EventScheduleGridItem"/> class.
        /// </summary>
        /// <param name="eventScheduleItem">The <see cref="CentralServer.EventScheduleItem"/> object.</param>
        public EventScheduleGridItem(EventScheduleItem eventScheduleItem)
        {
            // The source item is kept so a grid row can reach its underlying entry.
            this.EventScheduleItem = eventScheduleItem;

            // ScheduleItem derives the start and end values. The properties are get-only and set
            // once here, so later changes to the item do not appear in this row.
            var scheduleItem = new ScheduleItem(eventScheduleItem);

            this.DayFrom = scheduleItem.StartDay;
            this.TimeFrom = scheduleItem.StartDateTime;

            this.DayTo = scheduleItem.EndDay;
            this.TimeTo = scheduleItem.EndDateTime;
        }

        /// <summary>
        /// Gets the <see cref="CentralServer.EventScheduleItem"/> object.
        /// </summary>
        public EventScheduleItem EventScheduleItem { get; }

        /// <summary>
        /// Gets the <see cref="DayFrom"/> as number.
        /// </summary>
        public int DayFrom { get; }

        /// <summary>
        /// Gets the <see cref="TimeFrom"/> as <see cref="DateTime"/>.
        /// </summary>
        public DateTime TimeFrom { get; }

        /// <summary>
        /// Gets the <see cref="DayTo"/> as number.
        /// </summary>
        public int DayTo { get; }

        /// <summary>
        /// Gets the <see cref="TimeTo"/> as <see cref="DateTime"/>.
        /// </summary>
        public DateTime TimeTo { get; }
    }
}
