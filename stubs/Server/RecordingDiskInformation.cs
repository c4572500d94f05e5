// Stand-in for the video management server's RecordingDiskInformation data, with the members the console uses.

namespace CentralServer
{
    public class RecordingDiskInformation
    {
        public long? FreeSpaceMB { get; set; }

        public string Path { get; set; }

        public double TotalSpaceMB { get; set; }
    }
}
