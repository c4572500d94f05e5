// Stand-in for the video management server's ExportSnapshotOverlayPositionType values, with the members the console uses.

namespace CentralServer
{
    public enum ExportSnapshotOverlayPositionType
    {
        None,
    }
}
