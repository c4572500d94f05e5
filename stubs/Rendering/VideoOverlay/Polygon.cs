// Stand-in for the Direct2D scene library's overlay area (zone) with a fill color.
namespace Csc.D2D.VideoOverlay
{
    public class Polygon : VideoOverlayShapeItem
    {
        public Polygon()
        {
        }

        public Polygon(Polygon other) : base(other)
        {
            BackColor = other.BackColor;
        }

        public override VideoOverlayItemType VideoOverlayItemType => VideoOverlayItemType.Zone;

        public SharpDX.Color BackColor { get; set; }

        public override object Clone()
        {
            return new Polygon(this);
        }
    }
}
