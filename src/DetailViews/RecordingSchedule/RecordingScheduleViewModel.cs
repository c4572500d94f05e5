/*
 * Holds the recording schedule's dialog and page types. RecordingScheduleItemViewModel edits one
 * schedule item's day, time and recording profile in a dialog, and writes them back to the item
 * only on a validated OK. RecordingScheduleView registers one Details page backed by
 * RecordingScheduleDetailView and its view model. RecordingScheduleViewModel works on the primary
 * database and refreshes two resource-list object types in BeforeLoad.
 */
using System;
using System.ComponentModel;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Csc.Data;
using Image = System.Drawing.Image;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    /// <summary>
    /// Wraps the RecordingScheduleItem passed in and changes it directly, but only inside
    /// ExecuteOkCommand.
    /// </summary>
    public sealed class RecordingScheduleItemViewModel : DialogViewModel
    {
        private readonly RecordingScheduleItem _recordingScheduleItem;
        [TrackChanges]
        private int _day;

        [TrackChanges]
        private IResource _recordingProfile;
        [TrackChanges]
        private DateTime _time;

        public RecordingScheduleItemViewModel(RecordingScheduleItem recordingScheduleItem)
        {
            IconBitmap = Images.icon_16_recording_schedule;
            Caption = Resources.RecordingScheduleItemViewModel_Caption;
            Result = new CsObjectViewDialogResult();
            _recordingScheduleItem = recordingScheduleItem;
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            ChangeControllerCommand = new HardCommand(ExecuteChangeControllerCommand);

            // A profile id of 0 means none and yields null. Any other id is looked up in the
            // session cache.
            RecordingProfile = _recordingScheduleItem.RecordingProfileResourceId != 0
                ? Globals.CurrentSession.DataReader.GetCachedItem<Resource>(_recordingScheduleItem.RecordingProfileResourceId)
                : null;

            // ScheduleItem derives the Day and Time shown in the dialog from the item's stored
            // values.
            var scheduleItem = new ScheduleItem(recordingScheduleItem);
            Day = scheduleItem.Day;
            Time = scheduleItem.Time;

            // The delegate returns true for an item whose Id is 0, so an unsaved item counts as
            // changed to the tracking behind IsChanged, which CanExecuteOkCommand reads.
            // ResetChanges then makes the values just loaded the baseline.
            RegisterGetIsChangedDelegate(() => _recordingScheduleItem.Id == 0);
            ResetChanges();
            UpdateState();
        }

        public ICommand CancelCommand { get; }
        public ICommand ChangeControllerCommand { get; }

        [NotifyPropertyChanged(false)]
        public int Day
        {
            get => _day;
            set => SetField2(ref _day, value);
        }

        public ICommand OkCommand { get; }

        [NotifyPropertyChanged(false)]
        public IResource RecordingProfile
        {
            get => _recordingProfile;
            set => SetField2(ref _recordingProfile, value);
        }

        [NotifyPropertyChanged(false)]
        public Image RecordingProfileImage => _recordingProfile?.Id != 0 ? _recordingProfile?.GetImage16() : null;

        [NotifyPropertyChanged(false)]
        public string RecordingProfileTitle => _recordingProfile != null ? _recordingProfile.GetDisplayTitle() : Resources.None;

        [NotifyPropertyChanged(false)]
        public DateTime Time
        {
            get => _time;
            set => SetField2(ref _time, value);
        }

        private bool CanExecuteCancelCommand() => true;

        private bool CanExecuteOkCommand() => IsChanged;

        private void ExecuteCancelCommand() => Close(false);

        private void ExecuteChangeControllerCommand()
        {
            // The picker starts from null rather than from the current profile. If it returns
            // false, the current profile stays.
            IResource resource = null;
            if (Common.Utils.SelectRecordingProfile(ref resource, true))
            {
                RecordingProfile = resource;
            }
        }

        /// <summary>
        /// If validation fails, the error is raised and the method returns without touching the
        /// item or closing.
        /// </summary>
        private void ExecuteOkCommand()
        {
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            // A null profile stores 0, the same value the constructor reads as none.
            _recordingScheduleItem.RecordingProfileResourceId = RecordingProfile?.Id ?? 0;
            var secOfDay = Day.ConvertWeekDayTimeToSeconds(Time);
            // Days up to 6 convert with a one-week span of 604800 seconds. A larger day converts
            // with a one-day span of 86400 and then adds Day times 86400, so Day 8 adds 691200.
            if (Day <= 6)
            {
                _recordingScheduleItem.Time = secOfDay.FromUiToServerSeconds1(60 * 60 * 24 * 7);
            }
            else
            {
                _recordingScheduleItem.Time = secOfDay.FromUiToServerSeconds1(60 * 60 * 24) + (Day * 60 * 60 * 24);
            }

            Close(true);
        }
    }

    public class RecordingScheduleView : CsObjectView
    {
        private IContainer components = null;

        public RecordingScheduleView()
        {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.RecordingScheduleView_Text,
                Image = ImageHelper.GetImage16(ImageType.RecordingScheduleDetail),
                ViewGenerator = vm => new RecordingScheduleDetailView { ViewModel = vm },
                ViewModelGenerator = () => new RecordingScheduleDetailViewModel(),
            });

            ViewModel = new RecordingScheduleViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordingScheduleView));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.Name = "RecordingScheduleView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class RecordingScheduleViewModel : ResourceViewModel<CentralServer.RecordingSchedule>
    {
        public RecordingScheduleViewModel()
            : base(DatabaseType.Primary)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        /// <summary>
        /// Runs before loading. Both resource-list object types are refreshed in a single Refresh
        /// call.
        /// </summary>
        protected override void BeforeLoad()
        {
            Globals.CurrentSession.DataReader.Refresh(
                new[]
                {
                    CSObjectTypes.RESOURCE_LIST_FLAT,
                    CSObjectTypes.RESOURCE_LIST
                });
        }
    }

}
