// Stand-in for the video management server's ExportSnapshotStreamType values, with the members the console uses.

namespace CentralServer
{
    public enum ExportSnapshotStreamType
    {
        MainStream,
        SubStream,
    }
}
