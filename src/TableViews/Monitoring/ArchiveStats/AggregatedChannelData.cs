/*
 * Holds per-channel archive totals: time range, data size, sample count, protected size and
 * interval, and recording durations keyed by stream type. DataDuration reads that duration map in
 * a fixed priority order to give one duration. The constructor that takes a guid, channel and
 * title also creates the ServerData map, which holds an instance of this same type per server id;
 * the constructor that takes only a server id does not.
 */
using System;
using System.Collections.Generic;
using CentralServer;
using Garvanex.Controls.Grids;
using Csc.Data;
using static Csc.Infrastructure.Bindings.Helpers;
using Csc.Resources;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class AggregatedChannelData
    {
        public readonly int ServerId;
        public readonly string Guid;
        public readonly IResource Channel;
        public readonly string Title;
        public DateTime? BeginTime;
        public DateTime? EndTime;
        public double DataSize;
        public int SampleCount;
        /// <summary>
        /// Filled per stream type; a type that is missing or has a zero duration counts as having
        /// no data when DataDuration is read.
        /// </summary>
        public Dictionary<RecordingStreamTypes, TimeSpan> DataDurations = new Dictionary<RecordingStreamTypes, TimeSpan>();
        public double ProtectedDataSize;
        public double ProtectedInterval;

        /// <summary>
        /// Only set by the four-argument constructor; an instance made with the server-id-only
        /// constructor leaves it null.
        /// </summary>
        public Dictionary<int, AggregatedChannelData> ServerData { get; private set; }

        public AggregatedChannelData(string guid, IResource channel, string title, int serverId)
        {
            Guid = guid;
            Channel = channel;
            Title = title;
            ServerData = new Dictionary<int, AggregatedChannelData>();
            ServerId = serverId;
        }

        /// <summary>
        /// Leaves Guid, Channel, Title and ServerData null, so callers must not read them on such
        /// instances.
        /// </summary>
        public AggregatedChannelData(int serverId)
        {
            ServerId = serverId;
        }

        /// <summary>
        /// Checks VideoCompressed, VideoSound, Sound, VideoUncompressed, then ProtectedRecording,
        /// and returns the first value above zero, else null. For example, with VideoCompressed = 0
        /// and Sound = 5 min, the zero entry is skipped and 5 min is returned.
        /// </summary>
        public TimeSpan? DataDuration
        {
            get
            {
                if (DataDurations.TryGetValue(RecordingStreamTypes.VideoCompressed, out var dataDuration) && dataDuration > TimeSpan.Zero)
                {
                    return dataDuration;
                }

                if (DataDurations.TryGetValue(RecordingStreamTypes.VideoSound, out dataDuration) && dataDuration > TimeSpan.Zero)
                {
                    return dataDuration;
                }

                if (DataDurations.TryGetValue(RecordingStreamTypes.Sound, out dataDuration) && dataDuration > TimeSpan.Zero)
                {
                    return dataDuration;
                }

                if (DataDurations.TryGetValue(RecordingStreamTypes.VideoUncompressed, out dataDuration) && dataDuration > TimeSpan.Zero)
                {
                    return dataDuration;
                }

                if (DataDurations.TryGetValue(RecordingStreamTypes.ProtectedRecording, out dataDuration) && dataDuration > TimeSpan.Zero)
                {
                    return dataDuration;
                }

                return null;
            }
        }
    }
}
