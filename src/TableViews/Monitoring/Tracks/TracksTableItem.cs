/*
 * Builds one monitoring-table row for a single channel and one recording stream type, from server
 * and channel status snapshots that may each be null. The two constructors run the same steps, one
 * for device channels and one for data channels; only the device form reads a replication source.
 * The server status supplies the server, device and status time. The channel status entry for the
 * chosen stream supplies the recording fields and decides the row Status. Values are set once at
 * construction and are read-only afterwards, except ChannelId.
 */
using System;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Tracks
{
    public class TracksTableItem : MonitoringTableItem
    {
        public TracksTableItem(CentralServer.DeviceChannel channel, CentralServer.ServerStatus serverStatus, CentralServer.ChannelStatus channelStatus,  CentralServer.RecordingStreamTypes recordingStreamType) : base(channel)
        {
            ChannelId = channel.Id;
            RecordingStreamType = recordingStreamType;
            ImageType = ImageType.Channel;
            // A replication channel id of 0 means none, which leaves ReplicationSourceId null and
            // the replication column empty.
            if (channel.ReplicationChannelId != 0)
            {
                ReplicationSourceId = channel.ReplicationChannelId;
            }

            // The server from the status snapshot takes precedence over the channel's configured
            // ServerId. Without a snapshot, DeviceId and StatusTime also stay null.
            ServerId = serverStatus?.ResourceId ?? channel.ServerId;
            if (serverStatus != null)
            {
                DeviceId = channel.ParentId;
            }

            if (serverStatus != null)
            {
                StatusTime = serverStatus.StatusTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime();
            }

            if (channelStatus != null)
            {
                // If the dictionary has no entry for this stream type, every recording field stays
                // null and streamStatus stays null, which forces Critical below.
                if (channelStatus.RecordingStreamStatuses.TryGetValue(recordingStreamType, out var streamStatus))
                {
                    RecordingDirectory = streamStatus.RecordingDirectory;
                    // A storage id of -1 is stored as null, so no storage is shown for the stream.
                    RecordingStorageId = streamStatus.RecordingStorageId == -1 ? null : (int?)streamStatus.RecordingStorageId;
                    RecordingError = streamStatus.RecordingError.ConvertToNullableResult();
                    RecordingErrorText = streamStatus.RecordingErrorText;
                    RecordingStatus = streamStatus.RecordingStatus;
                    LastRecordingTime = streamStatus.LastRecordingTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime();
                    // A negative millisecond count is kept as a negative span: -1500 becomes minus
                    // 1.5 seconds, the row turns Critical below, and the view marks the value with
                    // an asterisk.
                    PrerecordingTime = TimeSpan.FromMilliseconds(streamStatus.PrerecordingTimeMs);
                }

                // Success needs all four conditions: a configuration update result of 0, a stream
                // entry, no recording error, and a prerecording time of at least 0. If any one
                // fails, the row is Critical.
                Status = channelStatus.ConfigurationUpdateResult == 0 && streamStatus != null && !RecordingError.HasValue && (streamStatus.PrerecordingTimeMs >= 0) ? TableItemStatus.Success : TableItemStatus.Critical;
            }
            else
            {
                // With no channel status, a channel whose ParentId is 0 is Unknown, and any other
                // channel is Disabled.
                Status = channel.ParentId == 0 ? TableItemStatus.Unknown : TableItemStatus.Disabled;
            }
        }

        /// <summary>
        /// Same steps as the device-channel constructor, minus the replication source.
        /// </summary>
        public TracksTableItem(CentralServer.DataChannel channel, CentralServer.ServerStatus serverStatus, CentralServer.ChannelStatus channelStatus, CentralServer.RecordingStreamTypes recordingStreamType) : base(channel)
        {
            ChannelId = channel.Id;
            RecordingStreamType = recordingStreamType;
            ImageType = ImageType.Channel;

            ServerId = serverStatus?.ResourceId ?? channel.ServerId;
            if (serverStatus != null)
            {
                DeviceId = channel.ParentId;
            }

            if (serverStatus != null)
            {
                StatusTime = serverStatus.StatusTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime();
            }

            if (channelStatus != null)
            {
                if (channelStatus.RecordingStreamStatuses.TryGetValue(recordingStreamType, out var streamStatus))
                {
                    RecordingDirectory = streamStatus.RecordingDirectory;
                    RecordingStorageId = streamStatus.RecordingStorageId == -1 ? null : (int?)streamStatus.RecordingStorageId;
                    RecordingError = streamStatus.RecordingError.ConvertToNullableResult();
                    RecordingErrorText = streamStatus.RecordingErrorText;
                    RecordingStatus = streamStatus.RecordingStatus;
                    LastRecordingTime = streamStatus.LastRecordingTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime();
                    PrerecordingTime = TimeSpan.FromMilliseconds(streamStatus.PrerecordingTimeMs);
                }

                Status = channelStatus.ConfigurationUpdateResult == 0 && streamStatus != null && !RecordingError.HasValue && (streamStatus.PrerecordingTimeMs >= 0) ? TableItemStatus.Success : TableItemStatus.Critical;
            }
            else
            {
                Status = channel.ParentId == 0 ? TableItemStatus.Unknown : TableItemStatus.Disabled;
            }
        }

        /// <summary>
        /// Unlike the other properties, this one has a public setter, so code outside the row can
        /// change which channel it shows.
        /// </summary>
        public int ChannelId { get; set; }

        public int ServerId { get; private set; }

        public int? ReplicationSourceId { get; private set; }

        public int? DeviceId { get; private set; }

        public DateTime? StatusTime { get; private set; }

        public CentralServer.RecordingStreamTypes RecordingStreamType { get; private set; }

        public int? RecordingStorageId { get; private set; }

        public string RecordingDirectory { get; private set; }

        public int? RecordingError { get; private set; }

        public string RecordingErrorText { get; private set; }

        public int? RecordingStatus { get; private set; }

        public DateTime? LastRecordingTime { get; private set; }

        /// <summary>
        /// Null when no stream entry was found; it may be negative, which the status check above
        /// treats as Critical.
        /// </summary>
        public TimeSpan? PrerecordingTime { get; private set; }
    }
}
