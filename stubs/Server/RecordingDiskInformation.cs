// Stand-in for the video management server's RecordingDiskInformation data, with the members the console uses.

using System.Collections.Generic;

namespace CentralServer
{
    public class RecordingDiskInformation
    {
        public long FreeSpaceMB { get; set; }

        public string Path { get; set; }

        public long TotalSpaceMB { get; set; }

        /// <summary>
        /// The ways a directory on the disk can be written.
        /// </summary>
        public List<StorageDirectoryWritingMode> WritingModes { get; set; } = new List<StorageDirectoryWritingMode>();
    }
}
