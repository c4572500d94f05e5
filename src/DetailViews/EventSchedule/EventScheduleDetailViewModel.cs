/*
 * Edits one event schedule: its title, its user calendar and a list of timed items, which it saves
 * back as server update requests. Load copies the title and calendar from the resource, keeps a
 * snapshot of the items sorted by TimeFrom and fills Items with clones of that snapshot. SetItems
 * rebuilds Items from ScheduleItem values and reuses snapshot clones that match by start time. The
 * changed state is computed by comparing the snapshot with Items. Save gives ids to new items,
 * diffs Items against the snapshot and emits delete, then update, then insert request objects.
 * Load must run before SetItems, because SetItems reads the loaded resource's Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
	public class EventScheduleDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		public EventScheduleDetailViewModel()
		{
			_originalItems = new List<EventScheduleItem>();
			Items = new BindingList<EventScheduleItem>();
			ChangeUserCalendarCommand = new HardCommand(ExecuteChangeUserCalendarCommand);
			// The view model counts as changed whenever the live items differ from the snapshot
			// under the update comparer, not only when a tracked property is set.
			RegisterGetIsChangedDelegate(() => !CompareItems());

			AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
				x => Resources.EventScheduleDetailViewModel_TitleField_Error);

			ItemsViewModel = new EventScheduleItemGridViewModel(this);
		}

		#region Commands

		public ICommand ChangeUserCalendarCommand { get; }
		#endregion
		#region Properties

		/// <summary>
		/// Only Load and the change-calendar command set this; the setter is private.
		/// </summary>
		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public int UserCalendarId { get; private set; }

		public BindingList<EventScheduleItem> Items { get; }

		public BaseGridViewModel<EventScheduleGridItem> ItemsViewModel { get; }

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public string Title
		{
			get { return _title; }
			set { SetField2(ref _title, value); }
		}

		#endregion

		#region Implementation of ICSObjectPageViewModel

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = resource;

			// Throws InvalidCastException if the resource is not an EventSchedule.
			var mwi = (CentralServer.EventSchedule)_resource;
			Title = mwi.Title;
			UserCalendarId = mwi.UserCalendarId;

			// With a null response only the title and the calendar are refreshed; both item lists
			// keep their previous contents.
			if (response != null)
			{
				_originalItems.Clear();
				_originalItems.AddRange(response.GetCsObjects<EventScheduleItem>().OrderBy(x => x.TimeFrom));

				Items.Clear();
				foreach (var item in _originalItems)
				{
					// Items holds clones, so grid edits never touch the snapshot that CompareItems
					// and Save compare against.
					Items.Add(item.CloneEx());
				}
			}

			// Resetting after the load makes the loaded values the unchanged baseline.
			ResetChanges();
			Update();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			var mwi = (CentralServer.EventSchedule)resource;
			mwi.Title = _title;
			mwi.UserCalendarId = UserCalendarId;

			// New items carry Id 0; each one gets a session-generated id before the diff, so
			// inserted rows go out with real ids.
			foreach (var item in Items)
			{
				if (item.Id == 0)
				{
					item.Id = Globals.CurrentSession.IdGenerator.GetNextId();
				}
			}

			// The id comparer matches rows across the two lists, and the update comparer decides
			// which matched rows changed; the fourth output is discarded.
			CollectionHelpers.Compare(_originalItems, Items, ScheduleItemIdComparer.GetComparer<EventScheduleItem>(),
				 ScheduleItemUpdateComparer.GetComparer<EventScheduleItem>(), out var updateItems, out var deleteItems, out var insertItems,
				 out _);

			// Deletes are queued first; updates and inserts both become update request objects.
			foreach (var update in deleteItems)
			{
				request.UpdateRequestObjects.Add(update.ToDeleteRequestObject());
			}

			foreach (var update in updateItems)
			{
				request.UpdateRequestObjects.Add(update.ToUpdateRequestObject());
			}

			foreach (var insert in insertItems)
			{
				request.UpdateRequestObjects.Add(insert.ToUpdateRequestObject());
			}
		}

		#endregion

		#region Other methods

		/// <summary>
		/// Example: snapshot rows start at 3600 and 7200, and the incoming rows start at 7200 and
		/// 10800. The 7200 row reuses a clone and keeps its Id, so Save sends it as an update. The
		/// 10800 row is new with Id 0 and is inserted. The 3600 row is absent, so it is deleted on
		/// Save.
		/// </summary>
		public void SetItems(IList<ScheduleItem> items)
		{
			var originalItems = new Dictionary<int, EventScheduleItem>();
			foreach (var item in _originalItems)
			{
				// If two snapshot rows share a TimeFrom, only the first is available for reuse.
				if (!originalItems.ContainsKey(item.TimeFrom))
				{
					originalItems.Add(item.TimeFrom, item.CloneEx());
				}
			}

			// List-changed notifications are held back while the list is cleared and refilled.
			using (Items.SuspendListChangedEvents())
			{
				Items.Clear();
				foreach (var item in items.OrderBy(x => x.StartTime))
				{
					if (!originalItems.TryGetValue(item.StartTime, out var s))
					{
						s = new EventScheduleItem();
					}
					else
					{
						// The entry is removed after its first use, so a second incoming row with
						// the same start time gets a fresh item instead of the same instance.
						originalItems.Remove(item.StartTime);
					}
					s.TimeFrom = item.StartTime;
					s.TimeTo = item.EndTime;
					s.ResourceId = _resource.Id;

					Items.Add(s);
				}
			}

			UpdateState();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// The comparison is order-sensitive; Load and SetItems both keep their lists sorted by
		/// time.
		/// </summary>
		private bool CompareItems()
		{
			return _originalItems.SequenceEqual(Items, ScheduleItemUpdateComparer.GetComparer<EventScheduleItem>());
		}
		#endregion

		/// <summary>
		/// The selector works on a copy; the property changes only when the selector returns true,
		/// but Update runs either way.
		/// </summary>
		private void ExecuteChangeUserCalendarCommand()
		{
			var userCalendarId = UserCalendarId;
			if (Utils.SelectUserCalendar(ref userCalendarId))
			{
				UserCalendarId = userCalendarId;
			}
			Update();
		}

		#region Static fields
		private static readonly EqualityComparer ScheduleItemIdComparer = new IdEqualityComparer();
		private static readonly EqualityComparer ScheduleItemUpdateComparer = new UpdateEqualityComparer();
		#endregion

		#region Instance fields
		/// <summary>
		/// The snapshot as last loaded; only Load rewrites it.
		/// </summary>
		private readonly List<EventScheduleItem> _originalItems;

		private ICSObject _resource;
		private string _title;
		#endregion
	}
}
