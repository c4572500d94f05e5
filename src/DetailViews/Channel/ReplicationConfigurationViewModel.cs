using System.Collections.Generic;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Csc.Data;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Represents view model for <see cref="ReplicationConfigurationView"/>.
    /// </summary>
    public class ReplicationConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        public ReplicationConfigurationViewModel()
        {
            // The pre-alert, post-alert and event-count rules apply only while AlertRecording is
            // true. Ranges are pre 0 to 3000000 and post 5 to 3000000 minutes, and 100 to 100000
            // events. Each message repeats its rule's bounds.
            AddValidationRule(() => PreAlertRecordingInterval, () => this, x => !x.AlertRecording || ValidationHelpers.IsInRange(x.PreAlertRecordingInterval, 0, 3000000), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, 3000000));
            AddValidationRule(() => PostAlertRecordingInterval, () => this, x => !x.AlertRecording || ValidationHelpers.IsInRange(x.PostAlertRecordingInterval, 5, 3000000), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 5, 3000000));
            AddValidationRule(() => MaximalAlertEventCount, () => this, x => !x.AlertRecording || ValidationHelpers.IsInRange(x.MaximalAlertEventCount, 100, 100000), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 100, 100000));
            // The condition is the reverse of the rules above: the offset is checked for 1 to 365
            // days only while AlertRecording is false.
            AddValidationRule(() => ReplicationOffsetDays, () => this, x => x.AlertRecording || ValidationHelpers.IsInRange(x.ReplicationOffsetDays, 1, 365), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 1, 365));
        }

        private bool _alertRecording;

        private int _maximalAlertEventCount;

        private int _postAlertRecordingInterval;

        private int _preAlertRecordingInterval;

        private ReplicationConfiguration _replicationConfiguration;

        private int _replicationOffsetDays;

        private ICSObject _resource;

        /// <summary>
        /// Gets or sets the time interval after alert in minutes.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int PostAlertRecordingInterval {
            get => _postAlertRecordingInterval;
            set => SetField2(ref _postAlertRecordingInterval, value);
        }

        /// <summary>
        /// Gets or sets the time interval before alert in minutes.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int PreAlertRecordingInterval {
            get => _preAlertRecordingInterval;
            set => SetField2(ref _preAlertRecordingInterval, value);
        }

        /// <summary>
        /// Gets or sets the maximal alert event count in a recording.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int MaximalAlertEventCount {
            get => _maximalAlertEventCount;
            set => SetField2(ref _maximalAlertEventCount, value);
        }

        /// <summary>
        /// Gets or sets the replication offset in days.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int ReplicationOffsetDays {
            get => _replicationOffsetDays;
            set => SetField2(ref _replicationOffsetDays, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether to start alert recording.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool AlertRecording {
            get => _alertRecording;
            set => SetField2(ref _alertRecording, value);
        }

        /// <inheritdoc />
        void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
        {
            // All five values are written whatever AlertRecording is, including fields whose rule
            // was skipped. The offset is converted to hours, so 30 days becomes 720.
            configuration[Csc.Data.DeviceModelFeature.ChannelReplication] = new ReplicationConfiguration
            {
                AlertRecording = AlertRecording,
                PostAlertRecordingInterval = PostAlertRecordingInterval,
                PreAlertRecordingInterval = PreAlertRecordingInterval,
                ReplicationOffset = ReplicationOffsetDays * 24,
                MaximalAlertEventCount = MaximalAlertEventCount
            };
        }

        /// <inheritdoc />
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            DeviceChannel channel = (DeviceChannel)_resource;

            _replicationConfiguration = ConfigSerializer.Default.GetElement<ReplicationConfiguration>(channel.ConfigurationData, Csc.Data.DeviceModelFeature.ChannelReplication);
            // Each field falls back separately when the element or that field is missing. Defaults
            // are alert recording off, 20 minutes after, 10 minutes before, 30 days and 10000
            // events.
            AlertRecording = _replicationConfiguration?.AlertRecording ?? false;
            PostAlertRecordingInterval = _replicationConfiguration?.PostAlertRecordingInterval ?? 20;
            PreAlertRecordingInterval = _replicationConfiguration?.PreAlertRecordingInterval ?? 10;
            // Integer division drops partial days. For example, a stored 50 hours loads as 2 days
            // and is saved back as 48.
            ReplicationOffsetDays = (_replicationConfiguration?.ReplicationOffset ?? 720) / 24;
            MaximalAlertEventCount = _replicationConfiguration?.MaximalAlertEventCount ?? 10000;

            // Called after all fields are set, so the loaded values are not reported as user
            // changes.
            ResetChanges();
            UpdateState();
        }

        /// <inheritdoc />
        public void Save(ICSObject resource, UpdateRequest request)
        {
        }

        /// <summary>
        /// Represents replication configuration.
        /// </summary>
        public class ReplicationConfiguration
        {
            /// <summary>
            /// Gets or sets value indicating whether to record alert.
            /// </summary>
            public bool? AlertRecording { get; set; }

            /// <summary>
            /// Gets or sets interval before alert in minutes.
            /// </summary>
            public int? PreAlertRecordingInterval { get; set; }

            /// <summary>
            /// Gets or sets interval after alert in minutes.
            /// </summary>
            public int? PostAlertRecordingInterval { get; set; }

            /// <summary>
            /// Gets or sets replication offset in hours.
            /// </summary>
            public int? ReplicationOffset { get; set; }

            /// <summary>
            /// Gets or sets maximal count of alert entities in single recording.
            /// </summary>
            public int? MaximalAlertEventCount { get; set; }
        }

    }
}
