// Stand-in for the Direct2D scene library's kinds of video overlay object.
namespace Csc.D2D.VideoOverlay
{
    public enum VideoOverlayItemType
    {
        Line,
        Zone,
        Polygon,
        Polyline,
        Counter,
        Portal,
        PosOutput,
        DataOverlay,
        Image,
        Text,
        Metadata,
        MinObjectRectangle,
        MaxObjectRectangle
    }
}
