/*
 * Turns a device channel, and optionally its device, into a read-only grid row of nullable values,
 * so that absent references show as blank cells instead of zeros. The channel constructor copies
 * IDs only when they are nonzero. It gates host, port and edge-stream fields on device and model
 * capabilities. The group constructor fills only the base data, and Clone gives a shallow copy for
 * callers that need a separate row object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using CentralServer;
using Csc.Data;
using static Csc.Infrastructure.Extensions.EnumHelpers;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using DeviceChannel = CentralServer.DeviceChannel;

namespace Garvanex.Shell.Views.TableViews.Configuration.Channels
{
    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    public class ChannelsTableItem : ResourceTableItem, ICloneable
    {
        /// <summary>
        /// The device may be null; then Host, Port and ModelId stay null, and the model lookup
        /// below is skipped, so the edge-stream fields stay null too.
        /// </summary>
        public ChannelsTableItem(DeviceChannel channel, Device device)
            : base(channel)
        {
            if (device != null)
            {
                // Host and Port are copied only when the device's config flags include
                // CommunicationCapable; otherwise both cells stay empty even though ModelId is
                // still set.
                if (device.ConfigFlags.HasFlag(DeviceModelCapabilities.CommunicationCapable))
                {
                    Host = device.Host;
                    Port = device.Port;
                }
                ModelId = device.ModelId;
            }
            // A zero ID means "no reference" here and leaves the property null; e.g. ParentId 0
            // gives DeviceId null and, below, IsAttached false.
            if (channel.ParentId != 0)
                DeviceId = channel.ParentId;
            if (channel.ServerId != 0)
                ServerId = channel.ServerId;
            if (channel.ReplicationChannelId != 0)
                ReplicationSourceId = channel.ReplicationChannelId;
            if (channel.DataSourceId != 0)
                DataSourceId = channel.DataSourceId;
            if (channel.AudioSourceId != 0)
                AudioSourceId = channel.AudioSourceId;
            if (channel.RecordingGroupId != 0)
                RecordingGroupId = channel.RecordingGroupId;
            if (channel.SubstreamRecordingGroupId != 0)
                SubstreamRecordingGroupId = channel.SubstreamRecordingGroupId;
            // Motion detector mode is recorded only for channels that are not replicas; a nonzero
            // ReplicationChannelId leaves it null.
            if (channel.ReplicationChannelId == 0)
                MotionDetectorMode = channel.MDMode;
            // Unlike the IDs above, both storage IDs are copied even when they are zero.
            MainStorageId = channel.MainStorageId;
            SubStreamStorageId = channel.SubStreamStorageId;
            // The model's capabilities come from the session's config cache keyed by ModelId; if
            // no entry is found, the edge-stream fields are not filled.
            var deviceModel = device == null ? null : Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(DatabaseType.Config).GetValueOrDefault(device.ModelId);
            if (deviceModel != null && deviceModel.Capabilities.HasFlag(DeviceModelCapabilities.EdgeStreamCapable))
            {
                EdgeStreamStorageId = channel.EdgeStreamStorageId;
                if (channel.EdgeStreamRecordingGroupId != 0)
                    EdgeStreamRecordingGroupId = channel.EdgeStreamRecordingGroupId;
            }
            // Any one of the Regular, Face or License flags makes this true; with none set the
            // value stays null, not false.
            if (channel.VideoAnalyticsEnabled.HasAnyFlag(DeviceChannel.VideoAnalyticsFlags.Regular | DeviceChannel.VideoAnalyticsFlags.Face | DeviceChannel.VideoAnalyticsFlags.License))
                VideoAnalytics = true;
            // The "D" format gives 32 hex digits in 8-4-4-4-12 hyphenated groups, and it is
            // upper-cased here for display.
            SourceGuid = channel.SourceGuid.ToString("D").ToUpperInvariant();
            IsEnabled = channel.IsEnabled;
            IsReplication = channel.ReplicationChannelId != 0;
            DeviceChannel = channel;
            IsAttached = channel.ParentId != 0;
        }

        /// <summary>
        /// Group rows carry only the base resource data; every channel property keeps its default
        /// (null or false).
        /// </summary>
        public ChannelsTableItem(DeviceChannelGroup group)
            : base(group)
        {
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// MemberwiseClone copies field values, so the clone shares the same DeviceChannel instance
        /// with the original.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "MemberwiseClone create shallow copy.")]
        public ChannelsTableItem Clone()
        {
            return (ChannelsTableItem)MemberwiseClone();
        }

        public int? AudioSourceId { get; }

        public int? DataSourceId { get; }

        public DeviceChannel DeviceChannel { get; }

        public int? DeviceId { get; }

        public int? EdgeStreamRecordingGroupId { get; }

        public int? EdgeStreamStorageId { get; }

        public string Host { get; }

        public bool IsAttached { get; }

        public bool? IsEnabled { get; }

        public bool IsReplication { get; }

        public int? MainStorageId { get; }

        public int? ModelId { get; }

        public MotionDetectorModes? MotionDetectorMode { get; }

        public int? Port { get; }

        public int? RecordingGroupId { get; }

        public int? ReplicationSourceId { get; }

        public int? ServerId { get; }

        public string SourceGuid { get; }

        public int? SubstreamRecordingGroupId { get; }

        public int? SubStreamStorageId { get; }

        public bool? VideoAnalytics { get; }
    }
}
