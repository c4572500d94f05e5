// Stand-in for the video management server's answer about a recording directory: whether it can be used, whether
// its archive needs a password (with the password's hint), the directory as found with its keys, and the disk's
// sizes.

using System.Collections.Generic;

namespace CentralServer
{
    public class DirectoryInfoResult
    {
        public enum Status
        {
            OK,
            NotFound,
            AccessDenied,
        }

        public Status Result { get; set; }

        public bool IsPasswordReqired { get; set; }

        public string Hint { get; set; }

        public StorageDirectory Directory { get; set; }

        public List<DirectoryKey> Keys { get; set; } = new List<DirectoryKey>();

        public long FreeSpaceMB { get; set; }

        public long TotalSpaceMB { get; set; }
    }
}
