// Stand-in for the video management server's state of a recording disk of a storage: its path, sizes in megabytes,
// its error (0 for none), whether it is encrypted, when it was last available (OLE Automation date, server time;
// 0 = never) and the disk's performance figures (a negative figure was not measured).

namespace CentralServer
{
    public class RecordingDiskStatus
    {
        public int StorageId { get; set; }

        public string Path { get; set; }

        public long TotalSpaceMB { get; set; }

        public long FreeSpaceMB { get; set; }

        public long UsedSpaceMB { get; set; }

        public long QuotaMB { get; set; }

        public int ErrorCode { get; set; }

        public bool IsEncryptionEnabled { get; set; }

        public double LastAvailabilityTime { get; set; }

        public double DiskQueueLength { get; set; } = -1;

        public int MaxRecordingLagPastMinuteMs { get; set; }

        public int MaxRecordingLagPastDayMs { get; set; }

        public double DiskAvgSecWrite { get; set; } = -1;

        public double DiskAvgSecRead { get; set; } = -1;

        public double DiskTransfersSec { get; set; } = -1;

        public double DiskWriteBytesSec { get; set; } = -1;

        public double DiskReadBytesSec { get; set; } = -1;

        /// <summary>
        /// Percent of time the disk was busy.
        /// </summary>
        public double DiskActiveTime { get; set; } = -1;

        public uint DiskClusterSizeBytes { get; set; }
    }
}
