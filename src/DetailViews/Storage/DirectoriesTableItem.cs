/*
 * Wraps one storage directory record as a validatable grid row. It keeps the record passed to the
 * constructor alongside a settable current copy, so edits can be detected. Disk figures arrive in
 * megabytes and are turned into byte counts for display.
 */
using CentralServer;
using Garvanex.Shell.Views.DetailViews.Server;
using Csc.Views.Grids;
using Csc.Infrastructure.Validation.Generic;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public class DirectoriesTableItem : ValidatableGridItem
    {
        private readonly StorageDirectoryData _data;

        public DirectoriesTableItem(StorageDirectoryData original, 
            Validator<DirectoriesTableItem> validator) : base(validator)
        {
            // Used only for comparison in IsChanged; DirectoryData starts unset and must be
            // assigned before Directory, Quota or ServerStorageImageType are read.
            _data = original;
        }

        public StorageDirectory Directory
        {
            get { return DirectoryData.Directory; }
        }

        public string Path
        {
            get { return DirectoryData?.Directory?.Path; }
        }

        public StorageDirectoryData DirectoryData { get; set; }

        public long? FreeSpace
        {
            // Null when no disk info is attached, because nullable arithmetic keeps null;
            // otherwise megabytes times 1048576, so 3 MB gives 3145728 bytes.
            get { return ((long?) RecordingDiskInfo?.FreeSpaceMB)*1024*1024; }
        }

        public bool IsChanged
        {
            // Uses Equals, so the result depends on how StorageDirectoryData defines equality.
            get { return !Equals(_data, DirectoryData); }
        }

        public bool IsNew { get; set; }

        public bool IsVisible
        {
            get { return true; }
        }

        public long Quota
        {
            get { return Directory.QuotaSpace*(1024L*1024); }
        }

        public RecordingDiskInformation RecordingDiskInfo { get; set; }

        public ImageType ServerStorageImageType
        {
            get
            {
                // A non-negative StorageId gets the server storage icon, and a negative one falls
                // back to ImageType.Other.
                return Directory.StorageId >= 0
                    ? Data.ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.ServerStorage).ImageType
                    : ImageType.Other;
            }
        }

        public long? TotalSpace
        {
            get { return ((long?) RecordingDiskInfo?.TotalSpaceMB) * 1024 * 1024; }
        }
    }
}
