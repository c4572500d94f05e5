/*
 * Edits a recording configuration's title, quotas, pre-recording time and the resource that
 * controls it. Load copies the server object into the properties and then resets change tracking.
 * The user can pick a new controller through ChangeControllerCommand, and Save writes the values
 * back. A single ControllerResourceId stands for either a recording profile or a schedule, and
 * Save looks up the session's cached resource to decide which id on the object to set.
 */
using System;
using System.Linq.Expressions;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    public class RecordingConfigurationDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        public RecordingConfigurationDetailViewModel()
        {
            ChangeControllerCommand = new HardCommand(ExecuteChangeControllerCommand);
            AddValidationRule(() => Title,
                              () => this,
                              x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.RecordingConfigurationDetailViewModel_TitleField_Error);
            // The pre-recording interval is checked against the range 0 to
            // MaxPrerecordingInterval.
            AddValidationRule(() => PrerecordingInterval,
                              () => this,
                              x => ValidationHelpers.IsInRange(x.PrerecordingInterval, 0, MaxPrerecordingInterval),
                              x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            AddValidationRule(() => MaxAmount,
                              () => this,
                              x => x.MaxAmount >= 0,
                              x => Resources.RecordingConfigurationDetailViewModel_AmountQuotaField_Error);
            AddValidationRule(() => MaxDuration,
                              () => this,
                              x => x.MaxDuration >= 0,
                              x => Resources.RecordingConfigurationDetailViewModel_DurationQuotaField_Error);
            // Zero means no controller. A configuration loaded with neither a profile nor a
            // schedule fails this rule until one is chosen.
            AddValidationRule(() => ControllerResourceId,
                              () => this,
                              x => x.ControllerResourceId != 0,
                              x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }

        private int _controllerResourceId;
        private double _maxAmount;
        private double _maxDuration;
        private int _prerecordingInterval;
        private ICSObject _resource;
        private string _title;

        /// <summary>
        /// Fixed upper bound of 900 for PrerecordingInterval, read only by its validation rule.
        /// </summary>
        public int MaxPrerecordingInterval => 900;
        public ICommand ChangeControllerCommand { get; }

        /// <summary>
        /// Id of resource who is responsible to control the recording. Might be RecordingProfile or Schedule.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public int ControllerResourceId
        {
            get { return _controllerResourceId; }
            set { SetField2(ref _controllerResourceId, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public int PrerecordingInterval
        {
            get { return _prerecordingInterval; }
            set { SetField2(ref _prerecordingInterval, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public double MaxDuration
        {
            get { return _maxDuration; }
            set { SetField2(ref _maxDuration, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public double MaxAmount
        {
            get { return _maxAmount; }
            set { SetField2(ref _maxAmount, value); }
        }

        /// <summary>
        /// Values are assigned through the property setters. ResetChanges and Update run once,
        /// after every property is set.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var rc = (CentralServer.RecordingConfig)_resource;
            Title = rc.Title;
            MaxAmount = rc.MaxAmount;
            MaxDuration = rc.MaxDuration;
            PrerecordingInterval = rc.PrerecordingTime;
            // The profile id takes precedence. With RecordingProfileId 5 and ScheduleId 7 the
            // controller becomes 5, with 0 and 7 it becomes 7, and with both 0 it is 0, which the
            // validation rule rejects.
            if (rc.RecordingProfileId != 0)
            {
                ControllerResourceId = rc.RecordingProfileId;
            }
            else if (rc.ScheduleId != 0)
            {
                ControllerResourceId = rc.ScheduleId;
            }
            else
            {
                ControllerResourceId = 0;
            }

            ResetChanges();
            Update();
        }

        /// <summary>
        /// Title, quotas and pre-recording time are copied straight across. The controller ids are
        /// written only when ControllerResourceId is found in the session cache.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var rc = (CentralServer.RecordingConfig)resource;
            rc.Title = Title;
            rc.MaxAmount = MaxAmount;
            rc.MaxDuration = MaxDuration;
            rc.PrerecordingTime = PrerecordingInterval;
            // The id alone does not tell a profile from a schedule, so the cached Resource's Type
            // decides. If nothing is cached under the id, or its type is neither kind,
            // RecordingProfileId and ScheduleId keep the values they already had on the object.
            var cachedObj = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ControllerResourceId);
            if (cachedObj != null)
            {
                switch (cachedObj.Type)
                {
                    // Each branch leaves exactly one of the two ids non-zero. For example,
                    // choosing profile 5 where schedule 7 was set yields RecordingProfileId 5 and
                    // ScheduleId 0.
                    case ResourceType.RecordingProfile:
                        rc.ScheduleId = 0;
                        rc.RecordingProfileId = cachedObj.Id;
                        break;
                    case ResourceType.Schedule:
                        rc.ScheduleId = cachedObj.Id;
                        rc.RecordingProfileId = 0;
                        break;
                }
            }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        /// <summary>
        /// Seeds the selector with the current controller id. The selector may replace the resource
        /// by ref, and its id is taken only when the selector returns true. Update runs whether or
        /// not a selection was made.
        /// </summary>
        private void ExecuteChangeControllerCommand()
        {
            IResource resource = new Resource {Id = ControllerResourceId};
            if (Utils.SelectRecordingProfileOrSchedule(ref resource))
            {
                ControllerResourceId = resource.Id;
            }

            Update();
        }
    }
}
