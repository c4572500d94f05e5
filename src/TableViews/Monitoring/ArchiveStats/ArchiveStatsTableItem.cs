/*
 * Builds one summary row per archive channel from the aggregated server statistics and keeps the
 * server tree that the detail view later walks. The constructor converts times to UI time and
 * turns zero values into null. It scales sizes by 1024 and derives a per-day rate. It then scans
 * every stream of the matching channel entries, and any non-zero error code makes the whole row
 * critical.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using CentralServer.ArchiveStatistic;
using static Garvanex.Controls.UiGlobals;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Csc.Data;
using Server = CentralServer.ArchiveStatistic.Server;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ArchiveStatsTableItem : TableItem, IStatusItem
    {
        /// <summary>
        /// This is the same list that ArchiveStatsEntryDetailViewModel walks to build the
        /// per-stream rows.
        /// </summary>
        public readonly IList<Server> Servers;

        private readonly long? _dataSizePerDay;
        private readonly TimeSpan? _duration;

        public ArchiveStatsTableItem(AggregatedChannelData channelData, IList<Server> servers)
        {
            AggregatedChannelData = channelData;
            Servers = servers;

            ImageType = ImageType.Channel;

            Guid = channelData.Guid;
            BeginTime = channelData.BeginTime.FromServerToUiTime();
            EndTime = channelData.EndTime.FromServerToUiTime();
            // A missing time, or an end time that is not after the begin time, leaves Duration as
            // null.
            if (BeginTime != null && EndTime != null)
            {
                _duration = EndTime - BeginTime;
                if (Duration <= TimeSpan.Zero)
                {
                    _duration = null;
                }
            }

            DataDuration = channelData.DataDuration;
            // Zero is treated as having no data, so the sample count cell is empty rather than
            // showing 0.
            SampleCount = channelData.SampleCount == 0 ? null : (int?)channelData.SampleCount;

            // Only an exact zero becomes null, so a negative source size passes through as a
            // negative value.
            DataSize = channelData.DataSize.Equals(0) ? null : (long?)(channelData.DataSize * 1024);
            ChannelTitle = channelData.Channel != null
                ? channelData.Channel.Id.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                : channelData.Title;
            // The example values below trace the per-day rate. With DataSize 10240 and a duration
            // of 2 days, durationValue is 2.0, so the rate is 5120.
            if (DataSize != null && Duration != null && !Duration.Value.Equals(TimeSpan.Zero))
            {
                var dataSize = (double?)DataSize;
                var durationValue = Duration.Value.Ticks / (double)TimeSpan.TicksPerDay;

                _dataSizePerDay = (long?)(dataSize / durationValue);

                // A negative DataSize, which the zero check above does not filter, would give a
                // negative rate. That rate is dropped to null here.
                if (DataSizePerDay < 0)
                {
                    _dataSizePerDay = null;
                }
            }

            ProtectedDataSize = channelData.ProtectedDataSize.Equals(0) ? null : (long?)(channelData.ProtectedDataSize * 1024);
            // A ProtectedInterval of 0 becomes null. Other values are read as days, so 0.25
            // becomes 6 hours.
            ProtectedInterval = channelData.ProtectedInterval.Equals(0) ? null : (TimeSpan?)new TimeSpan((long)(channelData.ProtectedInterval * TimeSpan.TicksPerDay));

            Status = TableItemStatus.Success;
            // The break exits only the stream loop of the current channel, so the remaining
            // channels and servers are still visited. Each one that contains an error calls
            // UpdateStatus again.
            foreach (var server in Servers)
            {
                foreach (var storage in server.Storages)
                {
                    foreach (var channel in storage.Channels.Where(x => x.ParentId == Guid))
                    {
                        foreach (var stream in channel.Streams)
                        {
                            if (stream.ErrorCode != 0)
                            {
                                UpdateStatus(TableItemStatus.Critical);
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// ServerId falls back to 0 when AggregatedChannelData is null.
        /// </summary>
        public int ServerId => AggregatedChannelData?.ServerId ?? 0;
        public AggregatedChannelData AggregatedChannelData { get; }

        public DateTime? BeginTime { get; }
        public string ChannelTitle { get; }
        public long? DataSize { get; }
        public long? DataSizePerDay => _dataSizePerDay;

        public TimeSpan? Duration => _duration;
        public TimeSpan? DataDuration { get; }
        public DateTime? EndTime { get; }
        public string Guid { get; }
        public ImageType ImageType { get; }
        public long? ProtectedDataSize { get; }
        public TimeSpan? ProtectedInterval { get; }
        public int? SampleCount { get; }
    }
}
