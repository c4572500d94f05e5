// Stand-in for the video management server's AutoBackupConfigurationData data, with the members the console uses:
// the preferred time is in seconds within a day (server time); last and next run are server times (Ticks 0 = none);
// the last error is a result code (0 = the last backup succeeded).

using System;

namespace CentralServer
{
    public class AutoBackupConfigurationData
    {
        public string Directory { get; set; }

        public BackupFileGroup FileGroups { get; set; }

        public int HistoryDepth { get; set; }

        public int Interval { get; set; }

        public int LastError { get; set; }

        public DateTime LastTime { get; set; }

        public DateTime NextTime { get; set; }

        public int PreferredTime { get; set; }
    }
}
