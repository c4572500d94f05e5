/*
 * Edits a channel's file-based replication offset, shown to the user in whole days but stored in
 * hours. Load reads the stored ReplicationConfiguration from the channel, converts hours to days
 * and resets change tracking. The configuration map update converts back to hours and writes a new
 * object under the feature key. One validation rule keeps the value between 1 and 365 days.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using System.Collections.Generic;
using VMSManagedDevices.Serialization;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Represents view model for <see cref="FileBasedReplicationConfigurationView"/>.
    /// </summary>
    public class FileBasedReplicationConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        public FileBasedReplicationConfigurationViewModel()
        {
            // The message is built from the same bounds, 1 and 365, that the range check uses.
            AddValidationRule(() => ReplicationOffsetDays, () => this, x => ValidationHelpers.IsInRange(x.ReplicationOffsetDays, 1, 365), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 1, 365));
        }

        private ReplicationConfiguration _replicationConfiguration;

        private int _replicationOffsetDays;

        private ICSObject _resource;


        /// <summary>
        /// Gets or sets the replication offset in days.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int ReplicationOffsetDays {
            get => _replicationOffsetDays;
            // The change is routed through SetField2 and is tracked for change detection.
            set => SetField2(ref _replicationOffsetDays, value);
        }


        /// <inheritdoc />
        void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
        {
            // Any existing entry for the key is overwritten; for example, 30 days is stored as 720
            // hours.
            configuration[Csc.Data.DeviceModelFeature.ChannelFileBasedReplication] = new ReplicationConfiguration
            {
                ReplicationOffset = ReplicationOffsetDays * 24
            };
        }

        /// <inheritdoc />
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var channel = (DeviceChannel)_resource;
            _replicationConfiguration = ConfigSerializer.Default.GetElement<ReplicationConfiguration>(channel.ConfigurationData, Csc.Data.DeviceModelFeature.ChannelFileBasedReplication);
            // A missing configuration or offset defaults to 720 hours, which is 30 days. Integer
            // division truncates, so a stored 50 hours shows as 2 days and is written back as 48.
            ReplicationOffsetDays = (_replicationConfiguration?.ReplicationOffset ?? 720) / 24;

            // Resetting after assignment makes the loaded value the unchanged baseline.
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
            /// Gets or sets replication offset in hours.
            /// </summary>
            public int? ReplicationOffset { get; set; }
        }
    }
}
