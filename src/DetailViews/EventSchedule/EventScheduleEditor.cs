/*
 * Converts between a flat list of ScheduleItem values, timed in server seconds, and the rows of a
 * week-schedule control. GetCurrentItems reads the week-day rows as one seven-day cycle and the
 * custom-day rows one day at a time, keeping only nonzero intervals. LoadScheduleItems resets the
 * scene and rebuilds both kinds of rows from items. While the user paints, the SelectionStart
 * handler picks the paint value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.D2D2.Schedule;
using Garvanex.Shell.Helpers;
using SharpDX;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
	public class EventScheduleEditor : CscXtraUserControl
	{
		public EventScheduleEditor()
		{
			InitializeComponent();

			// Value 0 draws white and value 1 green; ColorId 1 makes painting set value 1 by
			// default.
			_schedule.ScheduleScene.Colors.Clear();
			_schedule.ScheduleScene.Colors.Add(0, SharpDX.Color.White);
			_schedule.ScheduleScene.Colors.Add(1, SharpDX.Color.Green);
			_schedule.ScheduleScene.ColorId = 1;

			_schedule.SelectionStart += _schedule_SelectionStart;
		}

		/// <summary>
		/// Handlers are attached straight to the inner schedule control's event, so they are
		/// invoked with that control as sender.
		/// </summary>
		public event EventHandler DataUpdated
		{
			add
			{
				_schedule.DataUpdated += value;
			}
			remove
			{
				_schedule.DataUpdated -= value;
			}
		}

		public IList<ScheduleItem> GetCurrentItems()
		{
			// One collection covers the whole week, starting at zero days and ending at seven,
			// with 0 as the default value.
			var items = new IntervalCollection<TimeSpan, int>(TimeSpan.Zero, TimeSpan.FromDays(7), 0);
			foreach (var row in _schedule.ScheduleScene.WeekDayRows)
			{
				foreach (var interval in row.Intervals)
				{
					// Each row's time of day is shifted by its day, so 08:00 on day 2 becomes 2
					// days 8 hours.
					items.Add(new TimeSpan(row.Day * TimeSpan.TicksPerDay + interval.Start.Ticks), new TimeSpan(row.Day * TimeSpan.TicksPerDay + interval.End.Ticks), interval.Value);
				}
			}
			var intervals = items.Select(x => new Interval { Start = x.Start, End = x.End, Value = x.Value }).ToList();
			// When the first and last intervals share a value, they are one span crossing the week
			// boundary. For example, 6d22h to 7d and 0 to 2h, both with value 1, become one
			// interval running from 6d22h to 2h, so its End is earlier than its Start.
			if (intervals.Count > 1)
			{
				if (intervals[0].Value == intervals[intervals.Count - 1].Value)
				{
					intervals[intervals.Count - 1].End = intervals[0].End;
					intervals.RemoveAt(0);
				}
			}
			var items1 = new List<ScheduleItem>();
			// Intervals with value 0 are empty time and are not emitted.
			foreach (var interval in intervals.Where(x => x.Value != 0).OrderBy(x => x.Start))
			{
				var startTime = ConversionHelpers.FromUiToServerSeconds1((Int32)interval.Start.TotalSeconds, 604800);
				var endTime = ConversionHelpers.FromUiToServerSeconds1((Int32)interval.End.TotalSeconds, 604800);
				var item = new ScheduleItem(startTime, endTime, interval.Value);
				items1.Add(item);
			}

			// Custom days use a one-day period, and each result is then offset by day times 86400
			// seconds.
			foreach (var day in _schedule.ScheduleScene.CustomDayRows)
			{
				var dayScheduleItems = day.Intervals
					.Where(x => x.Value != 0)
					.Select(item => new ScheduleItem(ConversionHelpers.FromUiToServerSeconds1((Int32)item.Start.TotalSeconds, 86400) + day.Day * 86400, ConversionHelpers.FromUiToServerSeconds1((Int32)item.End.TotalSeconds, 86400) + day.Day * 86400, item.Value))
					.OrderBy(x => x.StartTime)
					.ToList();
				items1.AddRange(dayScheduleItems);
			}

			return items1;
		}

		public void LoadScheduleItems(IList<ScheduleItem> items)
		{
			_schedule.ScheduleScene.Reset();
			// Reset runs before the null check, so passing null leaves the schedule empty.
			if (items == null) return;

			var intervals = new IntervalCollection<TimeSpan, int>(TimeSpan.Zero, TimeSpan.FromDays(7), 0);
			foreach (var item in items.Where(x => x.StartDay < 7).OrderBy(x => ConversionHelpers.FromServerToUiSeconds1(x.StartTime, 604800)).ToList())
			{
				var startTime = ConversionHelpers.FromServerToUiSeconds1(item.StartTime, 604800);
				var endTime = ConversionHelpers.FromServerToUiSeconds1(item.EndTime, 604800);
				// An end of 0 means the end of the week.
				if (endTime == 0) endTime = 604800;
				// A span that wraps is split in two. For example, start 6d22h and end 2h become
				// 6d22h to 7d and 0 to 2h.
				if (endTime < startTime)
				{
					intervals.Add(TimeSpan.FromSeconds(startTime), TimeSpan.FromSeconds(604800), item.Value);
					startTime = 0;
				}
				intervals.Add(TimeSpan.FromSeconds(startTime), TimeSpan.FromSeconds(endTime), item.Value);
			}

			foreach (var interval in intervals)
			{
				var day = interval.Start.Days;
				var row = _schedule.ScheduleScene.WeekDayRows.FirstOrDefault(x => x.Day == day);
				if (row != null)
				{
					// The value starts at the interval's time of day on the row for its first day.
					row.Intervals.Add(TimeSpan.FromTicks(interval.Start.Ticks % TimeSpan.TicksPerDay), interval.Value);
				}
				for (day++; day < intervals.End.Days; day++)
				{
					var row1 = _schedule.ScheduleScene.WeekDayRows.FirstOrDefault(x => x.Day == day);
					row1?.Intervals.Add(TimeSpan.Zero, interval.Value);
				}
			}

			// The result is -1 when there are no items, so the custom-day loop does not run.
			var lastDay = items.Count > 0 ? items.Max(x => x.StartDay) : -1;
			for (var i = 7; i < lastDay + 1; i++)
			{
				var intervals1 = new IntervalCollection<TimeSpan, int>(TimeSpan.FromDays(i), TimeSpan.FromDays(i + 1), 0);
				var items1 = items.Where(x => x.StartDay == i).OrderBy(x => ConversionHelpers.FromServerToUiSeconds1(x.StartTime, 86400)).ToList();
				if (items1.Count > 0)
				{
					foreach (var row in items1)
					{
						int start = ConversionHelpers.FromServerToUiSeconds1(row.StartTime, 86400) + i * 86400;
						int end = ConversionHelpers.FromServerToUiSeconds1(row.EndTime, 86400) + i * 86400;
						// An end equal to the day's midnight is treated as the end of that day.
						if (end == i * 86400) end = end + 86400;
						if (end < start)
						{
							intervals1.Add(TimeSpan.FromSeconds(start), TimeSpan.FromSeconds((i + 1) * 86400), row.Value);
							start = i * 86400;
						}
						intervals1.Add(TimeSpan.FromSeconds(start), TimeSpan.FromSeconds(end), row.Value);
					}
				}
				foreach (var interval in intervals1)
				{
					var day = interval.Start.Days;
					var row = _schedule.ScheduleScene.CustomDayRows.FirstOrDefault(x => x.Day == day);
					row?.Intervals.Add(TimeSpan.FromTicks(interval.Start.Ticks % TimeSpan.TicksPerDay), interval.Value);
				}
			}
		}

		/// <summary>
		/// A drag is cancelled when no cell is under the mouse. Otherwise the paint value toggles:
		/// on a cell already holding value 1 it paints 0, which erases.
		/// </summary>
		private void _schedule_SelectionStart(object sender, CancelEventArgs e)
		{
			var cell = _schedule.ScheduleScene.MouseCell;
			if (cell == null)
			{
				e.Cancel = true;
				return;
			}
			var value = _schedule.ScheduleScene.GetIntervals(cell).ToList().Any(x => x.Value == 1) ? 0 : 1;
			_schedule.ScheduleScene.ColorId = value;
		}

		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			_scrollable = new CscXtraScrollableControl();
			_schedule = new Garvanex.Controls.Schedule.GarvanexWeekSchedule();
			_scrollable.SuspendLayout();
			SuspendLayout();
			// 
			// _scrollable
			// 
			_scrollable.AlwaysScrollActiveControlIntoView = false;
			_scrollable.AutoScrollMinSize = new System.Drawing.Size(500, 100);
			_scrollable.Controls.Add(_schedule);
			_scrollable.Dock = System.Windows.Forms.DockStyle.Fill;
			_scrollable.Location = new System.Drawing.Point(0, 0);
			_scrollable.Margin = new System.Windows.Forms.Padding(0);
			_scrollable.Name = "_scrollable";
			_scrollable.Size = new System.Drawing.Size(1026, 447);
			_scrollable.TabIndex = 7;
			// 
			// _schedule
			// 
			_schedule.Appearance.BackColor = System.Drawing.Color.White;
			_schedule.Appearance.Options.UseBackColor = true;
			_schedule.AutoSize = true;
			_schedule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			_schedule.Dock = System.Windows.Forms.DockStyle.Top;
			_schedule.ExtraDays = 5;
			_schedule.Location = new System.Drawing.Point(0, 0);
			_schedule.Margin = new System.Windows.Forms.Padding(0);
			_schedule.MaximumSize = new System.Drawing.Size(0, 600);
			_schedule.MinimumSize = new System.Drawing.Size(500, 100);
			_schedule.Name = "_schedule";
			_schedule.Size = new System.Drawing.Size(1026, 436);
			_schedule.TabIndex = 7;
			// 
			// EventScheduleEditor
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(_scrollable);
			Margin = new System.Windows.Forms.Padding(0);
			Name = "EventScheduleEditor";
			Size = new System.Drawing.Size(1026, 447);
			_scrollable.ResumeLayout(false);
			_scrollable.PerformLayout();
			ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private CscXtraScrollableControl _scrollable;
		private Garvanex.Controls.Schedule.GarvanexWeekSchedule _schedule;

		/// <summary>
		/// The fields are mutable so that GetCurrentItems can rewrite End when it merges the
		/// wrapping span.
		/// </summary>
		private class Interval
		{
			public TimeSpan End;
			public TimeSpan Start;
			public Int32 Value;
		}
	}
}
