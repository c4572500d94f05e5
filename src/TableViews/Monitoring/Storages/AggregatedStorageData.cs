/*
 * Holds one stream type's aggregated storage figures from the server, which
 * ArchiveStatsEntryGridItem turns into nullable, display-ready grid columns.
 */
using System;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    public class AggregatedStorageData
    {
        public RecordingStreamTypes StreamType;
        public DateTime? BeginTime;
        public DateTime? EndTime;
        public TimeSpan DataDuration;
        public double DataSize;
        public Int32 SampleCount;
        public double ProtectedDataSize;
        public double ProtectedInterval;
    }
}
