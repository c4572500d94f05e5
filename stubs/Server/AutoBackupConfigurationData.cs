// Stand-in for the video management server's AutoBackupConfigurationData data, with the members the console uses.

using System;

namespace CentralServer
{
    public class AutoBackupConfigurationData
    {
        public string Directory { get; set; }

        public int FileGroups { get; set; }

        public int HistoryDepth { get; set; }

        public int Interval { get; set; }

        public string LastError { get; set; }

        public DateTime? LastTime { get; set; }

        public DateTime? NextTime { get; set; }

        public DateTime? PreferredTime { get; set; }
    }
}
