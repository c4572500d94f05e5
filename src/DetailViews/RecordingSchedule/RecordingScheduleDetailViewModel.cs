/*
 * Edits a recording schedule, which has a title, a user calendar id and a list of schedule items.
 * Load keeps the server's items, sorted by Time, as a baseline and fills Items with clones of
 * them, so edits never touch the baseline. Save gives ids to new items and compares Items with the
 * baseline to queue delete and update request objects. The changed state comes from comparing the
 * two lists item by item. SetItems rebuilds Items from schedule entries matched by start time and
 * reads _resource, so Load must run first.
 */
namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using Csc.Data;
    using Csc.Infrastructure;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Utililities;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.Common;
    using Csc.Views;
    using Csc.Views.Grids;

    using CentralServer;

    public class RecordingScheduleDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// Matches items by Id alone, so Save can pair an edited item with its original.
        /// </summary>
        private static readonly EqualityComparer ScheduleItemIdComparer;
        /// <summary>
        /// Two items are equal only when Id, ResourceId, Time and RecordingProfileResourceId all
        /// match; Save uses this to find edited items, and the changed state uses it too.
        /// </summary>
        private static readonly EqualityComparer ScheduleItemUpdateComparer;
        /// <summary>
        /// The items as loaded, sorted by Time; it is replaced only in Load and is never edited in
        /// place.
        /// </summary>
        private readonly List<RecordingScheduleItem> _originalItems;
        private readonly UiBindingList<IResource> _recordingProfiles;
        private RecordingSchedule _resource;
        private string _title;

        static RecordingScheduleDetailViewModel()
        {
            ScheduleItemIdComparer = new EqualityComparer();
            ScheduleItemIdComparer.Clear<RecordingScheduleItem>();
            ScheduleItemIdComparer.AddProperty<RecordingScheduleItem, int>(x => x.Id);
            ScheduleItemUpdateComparer = new EqualityComparer();
            ScheduleItemUpdateComparer.Clear<RecordingScheduleItem>();
            ScheduleItemUpdateComparer.AddProperty<RecordingScheduleItem, int>(x => x.Id);
            ScheduleItemUpdateComparer.AddProperty<RecordingScheduleItem, int>(x => x.ResourceId);
            ScheduleItemUpdateComparer.AddProperty<RecordingScheduleItem, int>(x => x.Time);
            ScheduleItemUpdateComparer.AddProperty<RecordingScheduleItem, int>(x => x.RecordingProfileResourceId);
        }

        public RecordingScheduleDetailViewModel()
        {
            _originalItems = new List<RecordingScheduleItem>();
            _recordingProfiles = new UiBindingList<IResource>();

            Items = new BindingList<RecordingScheduleItem>();

            ChangeUserCalendarCommand = new HardCommand(ExecuteChangeUserCalendarCommand);

            // SequenceEqual depends on order, so the same items in a different order, a different
            // count, or any differing compared property all count as a change.
            RegisterGetIsChangedDelegate(() => !CompareItems());

            // A null, empty or whitespace-only title fails validation.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.RecordingScheduleDetailViewModel_TitleField_Error);

            // Fills the profile list from the session's resource data at construction; the public
            // method can be called again to refresh it.
            UpdateRecordingProfiles();

            ItemsViewModel = new RecordingScheduleItemGridViewModel(this);
        }

        public ICommand ChangeUserCalendarCommand { get; }

        public BindingList<RecordingScheduleItem> Items { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int UserCalendarId { get; private set; }

        public BaseGridViewModel<RecordingScheduleGridItem> ItemsViewModel { get; }

        public BindingList<IResource> RecordingProfiles => _recordingProfiles;

        public void Load(ICSObject resource, ObjectResult response)
        {
            var res = (RecordingSchedule)resource;

            _resource = res;

            _title = res.Title;

            UserCalendarId = res.UserCalendarId;

            // With no response, only the title and calendar are refreshed, and the baseline and
            // Items keep their previous contents.
            if (response != null)
            {
                _originalItems.Clear();
                _originalItems.AddRange(response.GetCsObjects<RecordingScheduleItem>().OrderBy(x => x.Time));

                Items.Clear();

                foreach (RecordingScheduleItem item in _originalItems)
                {
                    // Items holds clones so that edits in the grid don't alter the baseline that
                    // Save and CompareItems compare against.
                    Items.Add(item.CloneEx());
                }
            }

            // Runs after every field is assigned, so the loaded values become the starting point
            // for change tracking.
            ResetChanges();
            Update();
        }

        public void Save(ICSObject resource, DetailViews.UpdateRequest request)
        {
            var res = (RecordingSchedule)resource;

            res.Title = Title;
            res.UserCalendarId = UserCalendarId;

            foreach (RecordingScheduleItem item in Items)
            {
                // An Id of 0 marks an unsaved item. Giving it a fresh id before the Id-only
                // comparison keeps several new items from matching each other as one.
                if (item.Id == 0)
                {
                    item.Id = Globals.CurrentSession.IdGenerator.GetNextId();
                }
            }

            // The Id comparer pairs baseline items with Items, and the full comparer tells edited
            // pairs from unchanged ones. The lists it returns drive the requests below.
            CollectionHelpers.Compare(_originalItems, Items, ScheduleItemIdComparer.GetComparer<RecordingScheduleItem>(), ScheduleItemUpdateComparer.GetComparer<RecordingScheduleItem>(), out IList<RecordingScheduleItem> forAdd, out IList<RecordingScheduleItem> forRemove, out IList<RecordingScheduleItem> forUpdate, out IList<RecordingScheduleItem> forEquals);

            // Removals are queued first, then additions, then updates. Additions and updates both
            // use the update request object.
            foreach (RecordingScheduleItem item in forRemove)
            {
                request.UpdateRequestObjects.Add(item.ToDeleteRequestObject());
            }

            foreach (RecordingScheduleItem item in forAdd)
            {
                request.UpdateRequestObjects.Add(item.ToUpdateRequestObject());
            }

            foreach (RecordingScheduleItem item in forUpdate)
            {
                request.UpdateRequestObjects.Add(item.ToUpdateRequestObject());
            }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.Profiles);
        }

        public void SetItems(IList<ScheduleItem> items)
        {
            // Maps each Time to a copy of an original item. When two originals share a Time, only
            // the first in Time order can be reused.
            var oldItems = new Dictionary<int, RecordingScheduleItem>();

            foreach (RecordingScheduleItem item in _originalItems)
            { 
                if (!oldItems.ContainsKey(item.Time))
                {
                    oldItems.Add(item.Time, item.CloneEx());
                }
            }
            
            using (Items.SuspendListChangedEvents(true))
            {
                Items.Clear();

                foreach (ScheduleItem item in items.OrderBy(x => x.StartTime))
                {
                    // An original with the same start time is reused and keeps its Id, so Save
                    // sees an update rather than a delete and an add. Removing it from the map
                    // means a second entry at that time gets a new item. For example, with
                    // originals at 60 and 120 and entries at 60 and 90, the entry at 60 keeps its
                    // original's Id, the one at 90 is new with Id 0, and the item at 120 is
                    // deleted on Save.
                    if (!oldItems.TryGetValue(item.StartTime, out RecordingScheduleItem resultItem))
                    {
                        resultItem = new RecordingScheduleItem();
                    }   
                    else
                    {
                        oldItems.Remove(item.StartTime);
                    }

                    resultItem.Time = item.StartTime;
                    resultItem.RecordingProfileResourceId = item.Value;
                    // Reads _resource, so SetItems throws if Load has not run.
                    resultItem.ResourceId = _resource.Id;

                    Items.Add(resultItem);
                }
            }

            UpdateState();
        }

        public void UpdateRecordingProfiles()
        {
            // Keeps only resources whose type is RecordingProfile.
            var recordingProfiles =
                Globals.CurrentSession.DataReader.GetData<Resource>(DatabaseType.Resources).Values
                    .Where(x => x.Type == ResourceType.RecordingProfile).ToList();

            _recordingProfiles.Reset(recordingProfiles);
        }

        private bool CompareItems()
        {
            return _originalItems.SequenceEqual(Items, ScheduleItemUpdateComparer.GetComparer<RecordingScheduleItem>());
        }

        private void ExecuteChangeUserCalendarCommand()
        {
            int te = UserCalendarId;
            // Edits a copy, so UserCalendarId changes only when the selection returns true; Update
            // runs either way.
            if (Common.Utils.SelectUserCalendar(ref te, null, true, true))
            {
                UserCalendarId = te;
            }

            Update();
        }
    }
}
