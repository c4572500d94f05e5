/*
 * Turns one AggregatedStorageData into a read-only grid row. Times are converted to UI time, and
 * zero or non-positive server values are left null so they show as empty cells. Per-day size and
 * the protected interval are derived from the raw figures.
 */
using System;
using CentralServer;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    public class ArchiveStatsEntryGridItem : TableItem
    {
        private readonly TimeSpan? _duration;

        public ArchiveStatsEntryGridItem(AggregatedStorageData aggregatedStorageData)
        {
            ImageType = ImageType.OverviewStorage;
            BeginTime = aggregatedStorageData.BeginTime.FromServerToUiTime();
            EndTime = aggregatedStorageData.EndTime.FromServerToUiTime();

            if (BeginTime != null && EndTime != null)
            {
                // Duration is only set when both ends are known, and a zero or negative span is
                // dropped as null.
                _duration = EndTime.Value - BeginTime.Value;

                if (Duration <= TimeSpan.Zero)
                    _duration = null;
            }

            if (aggregatedStorageData.SampleCount > 0)
                SampleCount = aggregatedStorageData.SampleCount;

            if (aggregatedStorageData.DataSize > 0)
                DataSize = (long)(aggregatedStorageData.DataSize * 1024);

            if (aggregatedStorageData.DataDuration != TimeSpan.Zero)
                DataDuration = aggregatedStorageData.DataDuration;

            if (DataSize != null && Duration != null)
            {
                if (!Duration.Value.Equals(TimeSpan.Zero))
                {
                    Double? nrOfBytesPerDay;
                    Double? dataSizeInDouble = DataSize;
                    // 8.64E+11 is the number of TimeSpan ticks in one day. For example, a span of
                    // 1.728E+12 ticks is 2 days, so a DataSize of 1000 gives a DataSizePerDay of
                    // 500.
                    Double nrOfDaysPerBytes = Duration.Value.Ticks / 8.64E+11;
                    nrOfBytesPerDay = dataSizeInDouble/nrOfDaysPerBytes;
                    DataSizePerDay = (long?) nrOfBytesPerDay;
                }
            }

            if (aggregatedStorageData.ProtectedDataSize > 0)
                ProtectedDataSize = (long)(aggregatedStorageData.ProtectedDataSize * 1024);

            if (aggregatedStorageData.ProtectedInterval > 0)
                ProtectedInterval = new TimeSpan((long)(aggregatedStorageData.ProtectedInterval * 8.64E+11));

            RecordingStreamType = aggregatedStorageData.StreamType;
        }

        public DateTime? BeginTime { get; }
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
    }
}
