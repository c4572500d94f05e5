// Stand-in for the Direct2D scene library's shape of an overlay or map shape (ByValue: given by its points).
namespace Csc.D2D.VideoOverlay
{
    public enum ShapeType
    {
        None,
        Polygon,
        Rectangle,
        ByValue
    }
}
