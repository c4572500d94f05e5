// Stand-in for the video management server's ExportSnapshotData data, with the members the console uses.

namespace CentralServer
{
    public class ExportSnapshotData
    {
    }
}
