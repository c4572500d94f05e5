/*
 * Builds one read-only grid row from a single archive stream, together with its server, storage
 * and channel. The constructor converts server times to UI time. It leaves size, sample and
 * duration fields null when the source value is not positive or is zero. It derives a per-day data
 * rate from the size and the time span. A stream with a non-zero error code marks the row as
 * critical.
 */
using System;
using CentralServer;
using CentralServer.ArchiveStatistic;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Csc.Data;
using Server = CentralServer.ArchiveStatistic.Server;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ArchiveStatsEntryGridItem : TableItem, IStatusItem
    {
        private readonly TimeSpan? _duration;

        public ArchiveStatsEntryGridItem(Server server, Storage storage, Channel channel, Stream stream, IResource deviceChannel)
        {
            ImageType = ImageType.ArchiveStatsTable;
            ServerId = server.Id;
            // The status time comes from the server's update time, so every stream from one server
            // shows the same value.
            StatusTime = server.UpdateTime.FromServerToUiTime();
            ChannelId = channel.ParentId;
            // The formatted id of the device channel is preferred, and the channel title from the
            // statistics is used only when no device channel is given.
            ChannelTitle = deviceChannel != null ? deviceChannel.Id.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) : channel.Title;
            StoragePath = storage.Path;
            ErrorCode = stream.ErrorCode;
            BeginTime = stream.BeginTime.DoubleToDate().FromServerToUiTime();
            EndTime = stream.EndTime.DoubleToDate().FromServerToUiTime();
            if (stream.SampleCount > 0)
            {
                SampleCount = stream.SampleCount;
            }

            if (stream.DataSize > 0)
            {
                // The size is scaled by 1024 into the byte value that the grid formats. For
                // example, a DataSize of 2 becomes 2048.
                DataSize = (long)(stream.DataSize * 1024);
            }

            if (stream.Duration != TimeSpan.Zero)
            {
                DataDuration = stream.Duration;
            }

            // Duration is the wall-clock span between the begin and end times. A zero or negative
            // span is stored as null so that it cannot cause a division by zero below.
            if (BeginTime != null && EndTime != null)
            {
                _duration = EndTime - BeginTime;
                if (Duration <= TimeSpan.Zero)
                {
                    _duration = null;
                }
            }

            // The example values below trace the per-day rate. With DataSize 2048 and a duration
            // of 12 hours, durationValue is 0.5 days, so DataSizePerDay is 4096. Both inputs are
            // positive here, so the result is never negative.
            if (DataSize is long dataSize && Duration != null && !Duration.Value.Equals(TimeSpan.Zero))
            {
                var dataSizeValue = dataSize;
                var durationValue = Duration.Value.Ticks / (double)TimeSpan.TicksPerDay;
                DataSizePerDay = (long?)(dataSizeValue / durationValue);
            }

            if (stream.ProtectedDataSize > 0)
            {
                ProtectedDataSize = (long)(stream.ProtectedDataSize * 1024);
            }

            if (stream.ProtectedInterval > 0)
            {
                // ProtectedInterval is a fractional number of days converted to ticks. For
                // example, 1.5 becomes 36 hours.
                ProtectedInterval = new TimeSpan((long)(stream.ProtectedInterval * TimeSpan.TicksPerDay));
            }

            RecordingStreamType = stream.Type;

            // Every row starts as Success and is raised to Critical only when the stream reports a
            // non-zero error code.
            Status = TableItemStatus.Success;

            if (ErrorCode != 0)
            {
                UpdateStatus(TableItemStatus.Critical);
            }
        }

        public DateTime? BeginTime { get; }
        public string ChannelId { get; }

        public string ChannelTitle { get; }
        public long? DataSize { get; }
        public long? DataSizePerDay { get; }
        public TimeSpan? Duration => _duration;
        public TimeSpan? DataDuration { get; }

        public DateTime? EndTime { get; }
        public ImageType ImageType { get; }
        public long? ProtectedDataSize { get; }
        public TimeSpan? ProtectedInterval { get; }
        public RecordingStreamTypes RecordingStreamType { get; }
        public int? SampleCount { get; }
        public int ServerId { get; }
        public DateTime? StatusTime { get; }
        public int ErrorCode { get; }
        public string StoragePath { get; }
    }
}
