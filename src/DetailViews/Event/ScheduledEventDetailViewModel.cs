/*
 * Edits a scheduled event. Load decodes the event's ScheduledEventData into a list of
 * week-relative times, a repeat mode and an interval, and Save writes them back onto that same
 * _data object before encoding it into the event, so Load has to run before Save. Items is a
 * working copy cloned from _originalItems. The change tracker compares the two only by
 * SecondsSinceWeekStart, so adding, removing, reordering or retiming an item counts as a change.
 * The add, edit and remove commands open item dialogs or act on SelectedIndexes, whose setter
 * re-evaluates which commands are enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class ScheduledEventDetailViewModel : EventDetailViewModel
    {
        #region Static Fields

        /// <summary>
        /// Compares schedule items only by SecondsSinceWeekStart; it is built once by the static
        /// constructor and used by CompareItems.
        /// </summary>
        private static readonly EqualityComparer ScheduleItemUpdateComparer;

        #endregion

        #region Fields

        private readonly UiBindingList<ScheduledEventItem> _items;
        /// <summary>
        /// Snapshot of the items as loaded. Only Load changes it, so CompareItems can detect edits
        /// against it.
        /// </summary>
        private readonly List<ScheduledEventItem> _originalItems;
        /// <summary>
        /// Indexes into _items of the rows the view has selected.
        /// </summary>
        private readonly List<Int32> _selectedIndexes;
        /// <summary>
        /// Decoded event parameters created by Load and changed in place by Save; it stays null
        /// until Load gets past its early return.
        /// </summary>
        private ScheduledEventData _data;
        private Int32 _interval;
        private ScheduledEventType _type;

        #endregion

        #region Static Constructors

        static ScheduledEventDetailViewModel()
        {
            ScheduleItemUpdateComparer = new EqualityComparer();
            ScheduleItemUpdateComparer.Clear<ScheduledEventItem>();
            ScheduleItemUpdateComparer.AddProperty<ScheduledEventItem, Int32>(x => x.SecondsSinceWeekStart);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// .ctor
        /// </summary>
        public ScheduledEventDetailViewModel()
            : base(EventTypes.Scheduled, UseOption.All)
        {
            _items = new UiBindingList<ScheduledEventItem>();
            _originalItems = new List<ScheduledEventItem>();
            _selectedIndexes = new List<Int32>();
            AddItemCommand = new HardCommand(ExecuteAddNewItemCommand);
            EditItemCommand = new HardCommand(ExecuteEditSelectedItemCommand, CanExecuteEditSelectedItemCommand);
            RemoveItemCommand = new HardCommand(ExecuteRemoveSelectedItemsCommand, CanExecuteRemoveSelectedItemsCommand);
            ChangeUserCalendarCommand = new HardCommand(ExecuteChangeUserCalendarCommand);
            // Reports the view model as changed whenever Items no longer match the loaded snapshot
            // in count, order and time.
            RegisterGetIsChangedDelegate(() => !CompareItems());
            // Interval must lie between 15 and 86400 seconds only in Periodical mode. For example,
            // an Interval of 10 fails when Type is Periodical but passes when Type is Scheduled.
            AddValidationRule(() => Interval, x => this, x => Type == ScheduledEventType.Scheduled || x.Interval.IsInRange(15, 86400), x => Resources.GenericValidation_FieldOutOfRange_ErrorFormat);
        }

        #endregion

        #region Properties

        public ICommand AddItemCommand { get; }

        public ICommand EditItemCommand { get; }

        public ICommand RemoveItemCommand { get; }

        [UsedImplicitly]
        public IList<Int32> SelectedIndexes
        {
            get { return _selectedIndexes; }
            set
            {
                // Copies the bound indexes into the owned list rather than keeping the caller's
                // list, then re-evaluates Edit (needs exactly one index) and Remove (needs at
                // least one).
                _selectedIndexes.Clear();
                _selectedIndexes.AddRange(value);
                NotifyCommands();
            }
        }

        public ICommand ChangeUserCalendarCommand { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Int32 Interval
        {
            get { return _interval; }
            set { SetField2(ref _interval, value); }
        }

        public IList<ScheduledEventItem> Items
        {
            get { return _items; }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public ScheduledEventType Type
        {
            get { return _type; }
            set { SetField2(ref _type, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Int32 UserCalendarId { get; private set; }

        #endregion

        #region Overrides

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var evt = (CentralServer.Event) resource;
            // An event of another type is ignored unless it is new, so a new event of any type
            // gets default scheduled data.
            if (!resource.IsNew() && (evt.EventType != MyEventType)) return;

            // Both lists are cleared before loading, so a reload does not append to the old items.
            _originalItems.Clear();
            _items.Clear();

            base.Load(resource, response);

            UserCalendarId = evt.ResourceParameterId;
            _data = evt.EventType == MyEventType ? evt.DecodeAsScheduledEventData() : new ScheduledEventData();
            // Times may be null in the decoded data, and then both lists stay empty. Items
            // receives clones so that dialog edits do not alter the snapshot.
            if (_data.Times != null) _originalItems.AddRange(_data.Times.Select(x => new ScheduledEventItem(x, false)));
            _items.AddRange(_originalItems.Select(x => x.Clone()));

            // A positive repeat time selects Periodical with that interval. Zero or a negative
            // value selects Scheduled and sets the interval to 15, the lowest valid value. The
            // fields are set directly, and ResetChanges then makes this state the baseline.
            if (_data.RepeatTimeSec > 0)
            {
                _type = ScheduledEventType.Periodical;
                _interval = _data.RepeatTimeSec;
            }
            else
            {
                _type = ScheduledEventType.Scheduled;
                _interval = 15;
            }

            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var evt = (CentralServer.Event) resource;

            evt.ResourceParameterId = UserCalendarId;

            // Times are saved in the current list order.
            var times = _items.Select(x => x.SecondsSinceWeekStart).ToList();
            _data.Times = times;

            // Periodical stores the interval, while Scheduled stores 0, which Load reads back as
            // Scheduled.
            if (_type == ScheduledEventType.Periodical)
            {
                _data.RepeatTimeSec = _interval;
            }
            else if (_type == ScheduledEventType.Scheduled)
            {
                _data.RepeatTimeSec = 0;
            }

            ParameterHelper.Encode(_data, evt);
        }

        protected override String GenerateTitle()
        {
            // A missing source gives a null target in the formatted title.
            var eventTarget = GetSource()?.Title;
            var eventType = MyEventType.GetDisplayName();
            return String.Format(Resources.ScheduledEventDetailViewModel_GenerateTitle_Format, eventTarget, eventType);
        }

        #endregion

        #region Methods

        private Boolean CanExecuteEditSelectedItemCommand()
        {
            return _selectedIndexes.Count == 1;
        }

        private Boolean CanExecuteRemoveSelectedItemsCommand()
        {
            return _selectedIndexes.Any();
        }

        private Boolean CompareItems()
        {
            // True when both lists have equal length and the same SecondsSinceWeekStart at each
            // position; for example, swapping two items counts as a change.
            return _originalItems.SequenceEqual(Items, ScheduleItemUpdateComparer.GetComparer<ScheduledEventItem>());
        }

        private void ExecuteAddNewItemCommand()
        {
            // The new item starts at time 0 and marked new. It joins Items only when the dialog
            // returns true.
            var item = new ScheduledEventItem(0, true);
            var viewModel = new ScheduledEventItemViewModel(item);
            var result = DialogUtils.ShowDialogView(new Csc.Views.ViewWrapper() { View = new ScheduledEventItemView { ViewModel = viewModel }, ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Validation, Caption = Resources.ScheduledEventItemViewModel_Caption });
            if ((Boolean) result)
            {
                item.IsNew = false;
                _items.Add(item);
                UpdateState();
            }
        }

        private void ExecuteChangeUserCalendarCommand()
        {
            var calendarId = UserCalendarId;
            if (Common.Utils.SelectUserCalendar(ref calendarId))
            {
                UserCalendarId = calendarId;
            }
            // Update runs even when the calendar selection is cancelled.
            Update();
        }

        private void ExecuteEditSelectedItemCommand()
        {
            // Edits the selected item in place. Single relies on the command being enabled only
            // when exactly one index is selected.
            var item = _selectedIndexes.Select(x => _items[x]).Single();
            var viewModel = new ScheduledEventItemViewModel(item);
            var result = DialogUtils.ShowDialogView(new Csc.Views.ViewWrapper() { View = new ScheduledEventItemView { ViewModel = viewModel }, ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Validation, Caption = Resources.ScheduledEventItemViewModel_Caption});
            if ((Boolean) result)
            {
                item.UpdateState();
                UpdateState();
            }
        }

        private void ExecuteRemoveSelectedItemsCommand()
        {
            // Selected items are turned into objects before anything is removed, because removing
            // by index would shift the later indexes. List-changed events are suspended while
            // several items are removed.
            var items = _selectedIndexes.Select(x => _items[x]).ToList();
            using (_items.SuspendListChangedEvents())
            {
                foreach (var item in items)
                {
                    _items.Remove(item);
                }
            }
            UpdateState();
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Scheduled saves a repeat time of 0, and Periodical saves Interval as the repeat time in
        /// seconds.
        /// </summary>
        public enum ScheduledEventType
        {
            Scheduled,
            Periodical
        }

        #endregion
    }
}
