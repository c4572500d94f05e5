// Stand-in for the Direct2D scene library's overlay line with its color.
namespace Csc.D2D.VideoOverlay
{
    public class Polyline : VideoOverlayShapeItem
    {
        public Polyline()
        {
        }

        public Polyline(Polyline other) : base(other)
        {
            Color = other.Color;
        }

        public override VideoOverlayItemType VideoOverlayItemType => VideoOverlayItemType.Line;

        public SharpDX.Color Color { get; set; }

        public override object Clone()
        {
            return new Polyline(this);
        }
    }
}
