// Stand-in for the video management server's ExportSnapshotType values, with the members the console uses.

namespace CentralServer
{
    public enum ExportSnapshotType
    {
        Local,
        Ftp,
        FTP,
    }
}
