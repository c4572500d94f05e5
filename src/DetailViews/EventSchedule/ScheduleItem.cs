/*
 * Holds a schedule slot as server start and end seconds plus a value, and precomputes day indexes
 * and time-of-day DateTimes for display. The constructor chooses its conversion branch from the
 * start time alone, and the end time uses the same branch.
 */
using System;
using CentralServer;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
	public class ScheduleItem
	{
		public ScheduleItem(int startTime, int endTime, int value)
		{
			StartTime = startTime;
			EndTime = endTime;
			Value = value;

			// Example: startTime 90000 is below 604800, so both times go through the converter
			// with MaxSeconds.
			if (startTime < MaxSeconds)
			{
				var seconds = ConversionHelpers.FromServerToUiSeconds1(startTime, MaxSeconds);
				StartDay = seconds / Helpers.ConversionHelpers.NumberOfSecondsInDay;
				// Only the remainder within a day becomes ticks, so the DateTime carries a time of
				// day on 1 January of year 1.
				StartDateTime = new DateTime(seconds % (Helpers.ConversionHelpers.NumberOfSecondsInDay) * TimeSpan.TicksPerSecond);
				seconds = ConversionHelpers.FromServerToUiSeconds1(endTime, MaxSeconds);
				EndDay = seconds / Helpers.ConversionHelpers.NumberOfSecondsInDay;
				EndDateTime = new DateTime(seconds % (Helpers.ConversionHelpers.NumberOfSecondsInDay) * TimeSpan.TicksPerSecond);
			}
			else
			{
				// Example: startTime 700000 gives StartDay 8 by integer division. The converter
				// result for 700000 with MaxDaySeconds is then added to 8 × 86400.
				StartDay = startTime / 86400;
				var seconds = ConversionHelpers.FromServerToUiSeconds1(startTime, MaxDaySeconds) + StartDay * MaxDaySeconds;

				StartDateTime = new DateTime(seconds % (Helpers.ConversionHelpers.NumberOfSecondsInDay) * TimeSpan.TicksPerSecond);
				EndDay = endTime / 86400;
				seconds = ConversionHelpers.FromServerToUiSeconds1(endTime, MaxDaySeconds) + EndDay * MaxDaySeconds;
				EndDateTime = new DateTime(seconds % (Helpers.ConversionHelpers.NumberOfSecondsInDay) * TimeSpan.TicksPerSecond);
			}
		}

		/// <summary>
		/// Items built from an EventScheduleItem always get Value 1.
		/// </summary>
		public ScheduleItem(EventScheduleItem scheduleItem) : this(scheduleItem.TimeFrom, scheduleItem.TimeTo, 1)
		{

		}

		private const int MaxDaySeconds = 86400;
		/// <summary>
		/// Seven times MaxDaySeconds.
		/// </summary>
		private const int MaxSeconds = 604800;

		public int StartTime { get; }

		public int EndTime { get; }

		public int StartDay { get; }

		public int EndDay { get; }

		public DateTime StartDateTime { get; }

		public DateTime EndDateTime { get; }

		public int Value { get; }
	}
}
