// Stand-in for the video management server's places of the caption drawn on an exported snapshot.

namespace CentralServer
{
    public enum ExportSnapshotOverlayPositionType
    {
        None,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
