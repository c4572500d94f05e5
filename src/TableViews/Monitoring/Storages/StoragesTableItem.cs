/*
 * Builds one row of the storages monitoring table from a server storage, its server's status, its
 * recording disk status and its archive statistics. The constructor does all the work: it converts
 * disk figures into display units, shows zero or negative readings as missing, derives a low-space
 * warning, sets the row status, filters warnings against the ignore list and folds active warnings
 * into the Information text. Archive statistics are kept raw and summarized per stream type only
 * when StorageData is first read.
 */
using System;
using System.Collections.Generic;
using Garvanex.Controls;
using Csc.Data;
using Garvanex.Shell.Helpers;
using CentralServer;
using System.Linq;
using Csc.Infrastructure.Utililities;
using ArchiveStatistic = CentralServer.ArchiveStatistic;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    public class StoragesTableItem : MonitoringTableItem
    {
        /// <summary>
        /// Cache for StorageData; null until the first read.
        /// </summary>
        private Dictionary<RecordingStreamTypes, AggregatedStorageData> _aggregatedStorageData;
        /// <summary>
        /// Warnings that survive the ignore list; only filled when showWarnings is true.
        /// </summary>
        private List<Warning> ActiveWarnings { get; }
        /// <summary>
        /// Every warning derived from the disk status, before any filtering.
        /// </summary>
        private List<Warning> AllWarnings { get; }
        private readonly ArchiveStatistic.Storage _asStorage;

        public StoragesTableItem(ServerStorage storage,
                                 ServerStatus serverStatus,
                                 RecordingDiskStatus recordingDiskStatus,
                                 ArchiveStatistic.Storage asStorage,
                                 bool showWarnings,
                                 Dictionary<CsId, WarningType[]> ignoredWarnings)
            : base(storage)
        {

            AllWarnings = new List<Warning>();
            ActiveWarnings = new List<Warning>();

            ImageType = ImageType.Garvanex_Components_Storage;

            Title = storage.GetDisplayTitle();

            // Falls back to the storage's own server id when no server status is given; StatusTime
            // then stays null because the ?. chain stops at the null status.
            ServerId = serverStatus?.ResourceId ?? storage.ServerId;
            StatusTime = serverStatus?.StatusTime
                                      .FromAODate()
                                      .ConvertToNullIfInvalidOrZero()
                                      .FromServerToUiTime();

            this._asStorage = asStorage;

            if (recordingDiskStatus != null)
            {
                // An error code of 0 is stored as null, and Information holds the formatted code
                // only for non-zero codes.
                ErrorCode = recordingDiskStatus.ErrorCode == 0 ? null : (int?)recordingDiskStatus.ErrorCode;
                Information = recordingDiskStatus.ErrorCode != 0
                                  ? recordingDiskStatus.ErrorCode.FormatWith(Globals.Formatters.ResultFormatter)
                                  : null;

                // Megabytes become bytes by multiplying by 1048576 as long, e.g. 500 MB gives
                // 524288000; a reading of 0 is treated as unknown and stored as null.
                FreeSpace = recordingDiskStatus.FreeSpaceMB == 0 ? null : (long?)(recordingDiskStatus.FreeSpaceMB * 1048576L);
                TotalSpace = recordingDiskStatus.TotalSpaceMB == 0 ? null : (long?)(recordingDiskStatus.TotalSpaceMB * 1048576L);
                Quota = recordingDiskStatus.QuotaMB == 0 ? null : (long?)(recordingDiskStatus.QuotaMB * 1048576L);
                UsedSpace = recordingDiskStatus.UsedSpaceMB == 0 ? null : (long?)(recordingDiskStatus.UsedSpaceMB * 1048576L);

                Path = recordingDiskStatus.Path;

                // Dividing by a float avoids integer division, so 250 GB free of 1000 GB gives
                // 0.25; the ratio is null when either figure is missing.
                FreeSpaceRatio = (FreeSpace.HasValue && TotalSpace.HasValue)
                                     ? FreeSpace.Value/(float?) TotalSpace.Value
                                     : null;

                IsEncrypted = recordingDiskStatus.IsEncryptionEnabled;

                LastAvailableTime = recordingDiskStatus.LastAvailabilityTime
                                                       .FromAODate()
                                                       .ConvertToNullIfInvalidOrZero()
                                                       .FromServerToUiTime();


                // Written as !(x >= 0) so that negative readings, and NaN for floating values,
                // become null.
                DiskQueueLength = !(recordingDiskStatus.DiskQueueLength >= 0)
                                      ? null
                                      : (double?) recordingDiskStatus.DiskQueueLength;

                // Milliseconds become seconds, e.g. 1500 ms gives 1.5; unlike the disk counters
                // these are never nulled.
                MaxRecordingLagPastMinute = recordingDiskStatus.MaxRecordingLagPastMinuteMs/1000.0;
                MaxRecordingLagPastDay = recordingDiskStatus.MaxRecordingLagPastDayMs/1000.0;

                DiskAvgSecWrite = !(recordingDiskStatus.DiskAvgSecWrite >= 0)
                                      ? null
                                      : (double?) recordingDiskStatus.DiskAvgSecWrite;
                DiskAvgSecRead = !(recordingDiskStatus.DiskAvgSecRead >= 0)
                                     ? null
                                     : (double?) recordingDiskStatus.DiskAvgSecRead;
                DiskTransfersSec = !(recordingDiskStatus.DiskTransfersSec >= 0)
                                       ? null
                                       : (double?) recordingDiskStatus.DiskTransfersSec;
                DiskWriteBytesSec = !(recordingDiskStatus.DiskWriteBytesSec >= 0)
                                        ? null
                                        : (double?) recordingDiskStatus.DiskWriteBytesSec;
                DiskReadBytesSec = !(recordingDiskStatus.DiskReadBytesSec >= 0)
                                       ? null
                                       : (double?) recordingDiskStatus.DiskReadBytesSec;
                // Scaled down by 100, so a reading of 75 becomes 0.75.
                DiskActiveTime = !(recordingDiskStatus.DiskActiveTime >= 0)
                                     ? null
                                     : (double?) recordingDiskStatus.DiskActiveTime/100.0;

                DiskClusterSizeBytes = recordingDiskStatus.DiskClusterSizeBytes > 0
                                           ? recordingDiskStatus.DiskClusterSizeBytes
                                           : (uint?) null;

                // Free plus used space is what the storage can hold, and a total below 80% of the
                // quota raises NotEnoughSpaceForQuota. For example, with a 1000 GB quota, 300 free
                // plus 400 used gives 700, which is below 800, so the warning is added. With no
                // quota the threshold is 0.
                if (FreeSpace.HasValue && UsedSpace.HasValue)
                {
                    double? packedSpace = FreeSpace.Value + UsedSpace.Value;

                    if (packedSpace < Quota.GetValueOrDefault()*0.8)
                        AllWarnings.Add(
                            new Warning(WarningType.NotEnoughSpaceForQuota));
                }
            }

            // Base status is Unknown without either status object, Critical on a non-zero disk
            // error, and Success otherwise.
            if (serverStatus == null || recordingDiskStatus == null)
            {
                UpdateStatus(TableItemStatus.Unknown);
            }
            else if (recordingDiskStatus.ErrorCode != 0)
            {
                UpdateStatus(TableItemStatus.Critical);
            }
            else
            {
                Status = TableItemStatus.Success;
                UpdateStatus(TableItemStatus.Success);
            }

            if (showWarnings)
            {
                if (ignoredWarnings != null)
                {
                    // Ignore rules are looked up by this object's id. WarningType.All suppresses
                    // every warning, while a null entry or a null dictionary lets all warnings
                    // through.
                    var ignored = ignoredWarnings.GetValueOrDefault(CsObject.GetCsId());
                    if (ignored != null)
                    {
                        var ignore = new HashSet<WarningType>(ignored);
                        if (ignore.Contains(WarningType.All) == false)
                            foreach (var warning in AllWarnings.Where(warning => !ignore.Contains(warning.Type)))
                                ActiveWarnings.Add(warning);
                    }
                    else
                    {
                        foreach (var warning in AllWarnings)
                            ActiveWarnings.Add(warning);
                    }
                }
                else
                {
                    foreach (var warning in AllWarnings)
                        ActiveWarnings.Add(warning);
                }

                if (ActiveWarnings.Any())
                    UpdateStatus(TableItemStatus.Warning);
            }

            // Only when the status is Warning after the calls above is Information replaced by the
            // error text and the warning texts joined with "; ", e.g. "E", "A", "B" gives "E; A;
            // B".
            if (Status == TableItemStatus.Warning)
            {
                List<string> stateMessage = new List<string>();

                if (Information != null)
                    stateMessage.Add(Information);

                stateMessage.AddRange(ActiveWarnings.Select(activeWarning => activeWarning.Text));

                Information = String.Join("; ", stateMessage);
            }
        }

        public double? DiskAvgSecRead { get; }
        public double? DiskTransfersSec { get; }
        public double? DiskWriteBytesSec { get; }
        public double? DiskReadBytesSec { get; }
        public double? DiskActiveTime { get; }
        public uint? DiskClusterSizeBytes { get; }
        public double? MaxRecordingLagPastDay { get; }
        public double? DiskAvgSecWrite { get; }
        public double? MaxRecordingLagPastMinute { get; }
        public Dictionary<RecordingStreamTypes, AggregatedStorageData> StorageData
        {
            get
            {
                // Lazily aggregated and cached; without archive statistics an empty dictionary is
                // cached instead.
                return _aggregatedStorageData ?? (_aggregatedStorageData = _asStorage==null ? new Dictionary<RecordingStreamTypes, AggregatedStorageData>() : new StorageDataAggregator().Aggregate(_asStorage));
            }
        }
        public double? DiskQueueLength { get; }
        public int? ErrorCode { get; }
        public long? FreeSpace { get; }
        public float? FreeSpaceRatio { get; }
        public string Information { get; }
        public bool? IsEncrypted { get; }
        public string Path { get; }
        public long? Quota { get; }
        public int ServerId { get; }
        public DateTime? StatusTime { get; }
        public DateTime? LastAvailableTime { get; }
        public string Title { get; }
        public long? TotalSpace { get; }
        public long? UsedSpace { get; }
    }
}
