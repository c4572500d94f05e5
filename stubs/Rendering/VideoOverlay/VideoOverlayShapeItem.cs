// Stand-in for the Direct2D scene library's overlay object given by points (line or area); it moves with its points.
using System.Linq;
using System.Windows;

namespace Csc.D2D.VideoOverlay
{
    /// <summary>
    /// Location is the first point (base location without points); setting it moves every point;
    /// bounds enclose all points.
    /// </summary>
    public abstract class VideoOverlayShapeItem : VideoOverlayItem
    {
        protected VideoOverlayShapeItem()
        {
        }

        protected VideoOverlayShapeItem(VideoOverlayShapeItem other) : base(other)
        {
            Points = other.Points?.ToArray();
        }

        public Point[] Points { get; set; } = new Point[0];

        public override Point Location
        {
            get => Points != null && Points.Length > 0 ? Points[0] : base.Location;
            set => Move(value - Location);
        }

        public override Rect GetBounds()
        {
            if (Points == null || Points.Length == 0)
                return base.GetBounds();
            var bounds = new Rect(Points[0], Points[0]);
            foreach (var point in Points)
                bounds.Union(point);
            return bounds;
        }

        public override void Move(Vector move)
        {
            if (Points == null || Points.Length == 0)
            {
                base.Location += move;
                return;
            }
            Points = Points.Select(x => x + move).ToArray();
        }
    }
}
