/*
 * Holds the editable state of one recording profile. Load copies the profile's values into
 * separate flags and limits, the setters keep related flags consistent while the user edits, and
 * Save merges them back into a profile object. Each video frame-rate limit is one signed number: 0
 * means off, a negative value means on without a limit, and a positive value is the limit. Load
 * splits that number into an on flag, a limit flag and a displayed value, and Save recombines
 * them. Load also registers the editable properties for change tracking.
 */
using System.Linq.Expressions;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
    /// <summary>
    /// Details-page view model for a recording profile, with one derived flag and a title
    /// validation rule.
    /// </summary>
    public class RecordingProfileDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        #region Fields

        /// <summary>
        /// The two limits hold the positive rate shown in the editors. The signed stored form,
        /// where 0 means off and -1 means unlimited, only exists inside Load and Save.
        /// </summary>
        private double _alertFrameRateLimit;
        private double _continousFrameRateLimit;
        private bool _isAlertAudioStreamRecordingEnabled;
        private bool _isAlertLimitFrameRateEnabled;
        private bool _isAlertVideoSteamRecordingEnabled;
        private bool _isContinousAudioStreamEnabled;
        private bool _isContinousEventStreamEnabled;
        private bool _isContinousLimitFrameRateEnabled;
        private bool _isContinousMotionStreamEnabled;
        private bool _isContinousVcaStreamEnabled;
        private bool _isContinousVideoStreamRecordingEnabled;
        private bool _isDetectedMotionTriggersAlertEnabled;
        private int _postRecordingInterval;
        /// <summary>
        /// The object given to the last Load call. Save writes to whatever object it receives
        /// instead.
        /// </summary>
        private CentralServer.ICSObject _resource;
        private string _title;

        #endregion Fields

        #region Constructors

        public RecordingProfileDetailViewModel()
        {
            // CanAlertLimitFrameRateBeEnabled is computed from other flags and has no field or
            // setter, and it is registered here by expression.
            RegisterProperty<RecordingProfileDetailViewModel, bool>(x => x.CanAlertLimitFrameRateBeEnabled);
            // Title fails when it is null, empty or whitespace only. The rule reads Title through
            // this instance each time it is evaluated.
            AddValidationRule(() => Title,
                () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Resources.RecordingProfileDetailViewModel_TitleField_Error);
        }

        #endregion Constructors

        #region Properties

        public bool IsContinousVideoStreamRecordingEnabled
        {
            get { return _isContinousVideoStreamRecordingEnabled; }
            [UsedImplicitly]
            set
            {
                // The cascade runs only when SetProperty2 returns true and the new value is true.
                // Switching continuous video on also switches alert video on, but switching it off
                // leaves alert video unchanged.
                if(SetProperty2(ref _isContinousVideoStreamRecordingEnabled, value, "IsContinousVideoStreamRecordingEnabled") && value)
                    IsAlertVideoStreamRecordingEnabled = true;
            }
        }
        public bool CanAlertLimitFrameRateBeEnabled
        {
            // Example: with alert video on, continuous video on and the continuous limit off, the
            // result is false. The alert limit is allowed only when continuous video is off or is
            // itself limited.
            get { return IsAlertVideoStreamRecordingEnabled && (!IsContinousVideoStreamRecordingEnabled || IsContinousLimitFrameRateEnabled); }
        }
        public bool IsContinousLimitFrameRateEnabled
        {
            get { return _isContinousLimitFrameRateEnabled; }
            [UsedImplicitly]
            set
            {
                // Clearing the continuous limit also clears the alert limit. This keeps the alert
                // limit off in the state where CanAlertLimitFrameRateBeEnabled turns false.
                if(SetProperty2(ref _isContinousLimitFrameRateEnabled, value, "IsContinousLimitFrameRateEnabled") && !value)
                    IsAlertLimitFrameRateEnabled = false;
            }
        }
        public double ContinousFrameRateLimit
        {
            get { return _continousFrameRateLimit; }
            [UsedImplicitly]
            set { SetProperty2(ref _continousFrameRateLimit, value, "ContinousFrameRateLimit"); }
        }

        public bool IsContinousAudioStreamRecordingEnabled
        {
            get { return _isContinousAudioStreamEnabled; }
            [UsedImplicitly]
            set
            {
                // Same cascade as video: switching continuous audio on also switches alert audio
                // on.
                if(SetProperty2(ref _isContinousAudioStreamEnabled, value, "IsContinousAudioStreamRecordingEnabled") && value)
                    IsAlertAudioStreamRecordingEnabled = true;
            }
        }
        public bool IsContinousMotionSteamRecordingEnabled
        {
            get { return _isContinousMotionStreamEnabled; }
            [UsedImplicitly]
            set { SetProperty2(ref _isContinousMotionStreamEnabled, value, "IsContinousMotionSteamRecordingEnabled"); }
        }
        public bool IsContinousEventStreamRecordingEnabled
        {
            get { return _isContinousEventStreamEnabled; }
            [UsedImplicitly]
            set { SetProperty2(ref _isContinousEventStreamEnabled, value, "IsContinousEventStreamRecordingEnabled"); }
        }
        public bool IsContinousVcaStreamRecordingEnabled
        {
            get { return _isContinousVcaStreamEnabled; }
            [UsedImplicitly]
            set { SetProperty2(ref _isContinousVcaStreamEnabled, value, "IsContinousVcaStreamRecordingEnabled"); }
        }

        public bool IsAlertVideoStreamRecordingEnabled
        {
            get { return _isAlertVideoSteamRecordingEnabled; }
            [UsedImplicitly]
            set { SetProperty2(ref _isAlertVideoSteamRecordingEnabled, value, "IsAlertVideoStreamRecordingEnabled"); }
        }
        public bool IsAlertLimitFrameRateEnabled
        {
            get { return _isAlertLimitFrameRateEnabled; }
            [UsedImplicitly]
            set { SetProperty2(ref _isAlertLimitFrameRateEnabled, value, "IsAlertLimitFrameRateEnabled"); }
        }
        public double AlertFrameRateLimit
        {
            get { return _alertFrameRateLimit; }
            [UsedImplicitly]
            set { SetProperty2(ref _alertFrameRateLimit, value, "AlertFrameRateLimit"); }
        }
        public bool IsAlertAudioStreamRecordingEnabled
        {
            get { return _isAlertAudioStreamRecordingEnabled; }
            [UsedImplicitly]
            set { SetProperty2(ref _isAlertAudioStreamRecordingEnabled, value, "IsAlertAudioStreamRecordingEnabled"); }
        }
        public int PostRecordingInterval
        {
            get { return _postRecordingInterval; }
            [UsedImplicitly]
            set { SetProperty2(ref _postRecordingInterval, value, "PostRecordingInterval"); }
        }
        public bool IsDetectedMotionTriggersAlertEnabled
        {
            get { return _isDetectedMotionTriggersAlertEnabled; }
            [UsedImplicitly]
            set { SetProperty2(ref _isDetectedMotionTriggersAlertEnabled, value, "IsDetectedMotionTriggersAlertEnabled"); }
        }
        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty2(ref _title, value, "Title"); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Assigns the backing fields directly instead of going through the setters, so the setter
        /// cascades do not run during loading. A profile stored with continuous video on and alert
        /// video off therefore loads that way.
        /// </summary>
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            _resource = resource;
            // Throws InvalidCastException unless resource is a RecordingProfile. A null resource
            // passes the cast and then fails on the next member access.
            var profile = (CentralServer.RecordingProfile)_resource;

            // General
            _title = profile.Title;

            // Video
            _isContinousVideoStreamRecordingEnabled = profile.VideoEnabled && (profile.VideoFrameRateLimit != 0);
            // Worked example with VideoEnabled true: a limit of -1 gives continuous on, limit off
            // and an editor value of 10. A limit of 15 gives on, limit on and 15. A limit of 0
            // gives off, limit off and 10. When VideoEnabled is false, both flags are false
            // whatever the limit is.
            _isContinousLimitFrameRateEnabled = profile.VideoEnabled && (profile.VideoFrameRateLimit > 0);
            _continousFrameRateLimit = profile.VideoFrameRateLimit > 0 ? profile.VideoFrameRateLimit : 10; // Set to a reasonable default if it's not set to a valid value
            // Continuous audio needs AudioEnabled and no AlertMode flag, while alert audio needs
            // only AudioEnabled. Save writes AlertMode exactly when alert audio alone is on, so
            // this pair survives a save and reload.
            _isContinousAudioStreamEnabled = profile.AudioEnabled && !profile.AudioRecordingFlags.HasFlag(CentralServer.RecordingModeFlags.AlertMode);
            _isContinousMotionStreamEnabled = profile.VideoMotionEnabled;
            _isContinousEventStreamEnabled = profile.EventEnabled;
            _isContinousVcaStreamEnabled = profile.VideoMetaEnabled;
            _isAlertVideoSteamRecordingEnabled = profile.VideoEnabled && (profile.AlertVideoFrameRateLimit != 0);
            // Uses the same decoding as the continuous stream, applied to the alert limit.
            _isAlertLimitFrameRateEnabled = profile.VideoEnabled && (profile.AlertVideoFrameRateLimit > 0);
            _alertFrameRateLimit = profile.AlertVideoFrameRateLimit > 0 ? profile.AlertVideoFrameRateLimit : 10; // Set to reasonable default if it's not set to a valid value
            _isAlertAudioStreamRecordingEnabled = profile.AudioEnabled;
            _postRecordingInterval = profile.PostAlertInterval;
            _isDetectedMotionTriggersAlertEnabled = profile.AlertOnMotion;

            // Track changed properties
            TrackChanges(() => Title);
            // Tracking is registered only after every field holds its loaded value.
            // CanAlertLimitFrameRateBeEnabled is not among the tracked properties.
            TrackChanges(() => IsContinousVideoStreamRecordingEnabled);
            TrackChanges(() => IsContinousLimitFrameRateEnabled);
            TrackChanges(() => ContinousFrameRateLimit);
            TrackChanges(() => IsContinousAudioStreamRecordingEnabled);
            TrackChanges(() => IsContinousMotionSteamRecordingEnabled);
            TrackChanges(() => IsContinousEventStreamRecordingEnabled);
            TrackChanges(() => IsContinousVcaStreamRecordingEnabled);
            TrackChanges(() => IsAlertLimitFrameRateEnabled);
            TrackChanges(() => IsAlertVideoStreamRecordingEnabled);
            TrackChanges(() => AlertFrameRateLimit);
            TrackChanges(() => IsAlertAudioStreamRecordingEnabled);
            TrackChanges(() => PostRecordingInterval);
            TrackChanges(() => IsDetectedMotionTriggersAlertEnabled);
            UpdateState();
        }
        /// <summary>
        /// Writes the current state into the given profile, which does not have to be the object
        /// passed to Load. As in Load, the cast throws unless the object is a RecordingProfile.
        /// </summary>
        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            var profile = (CentralServer.RecordingProfile) resource;

            // Title
            profile.Title = _title;

            // Video
            profile.VideoEnabled = IsContinousVideoStreamRecordingEnabled || IsAlertVideoStreamRecordingEnabled;
            // Video and audio are enabled at profile level when either the continuous stream or
            // the alert stream is on.
            profile.AudioEnabled = IsContinousAudioStreamRecordingEnabled || IsAlertAudioStreamRecordingEnabled;
            // Continuous video off writes 0, on without a limit writes -1, and otherwise the
            // editor value is written, so on and limited at 12.5 writes 12.5. A loaded negative
            // other than -1 is saved back as -1.
            profile.VideoFrameRateLimit = !IsContinousVideoStreamRecordingEnabled ? 0 : !IsContinousLimitFrameRateEnabled ? -1 : ContinousFrameRateLimit;
            profile.VideoMotionEnabled = IsContinousMotionSteamRecordingEnabled;
            profile.EventEnabled = IsContinousEventStreamRecordingEnabled;
            profile.VideoMetaEnabled = IsContinousVcaStreamRecordingEnabled;
            // Uses the same encoding for alert video, read from the alert flags.
            profile.AlertVideoFrameRateLimit = !IsAlertVideoStreamRecordingEnabled ? 0 : !IsAlertLimitFrameRateEnabled ? -1 : AlertFrameRateLimit;
            // Example: alert audio on with continuous audio off gives AlertMode, and both on gives
            // None. With both off, AudioEnabled is false, so on reload the flag value has no
            // effect.
            profile.AudioRecordingFlags = IsAlertAudioStreamRecordingEnabled && !IsContinousAudioStreamRecordingEnabled
                ? CentralServer.RecordingModeFlags.AlertMode
                : CentralServer.RecordingModeFlags.None;
            profile.PostAlertInterval = PostRecordingInterval;
            profile.AlertOnMotion = IsDetectedMotionTriggersAlertEnabled;
        }

        #endregion Methods
    }
}
