// Stand-in for the map library's map item drawn as a shape (polygon or rectangle) with fill and outline.
using System.Linq;
using System.Windows;
using Csc.D2D.VideoOverlay;

namespace Csc.D2D.Maps
{
    public abstract class MapShapeItem : MapItem
    {
        protected MapShapeItem()
        {
        }

        protected MapShapeItem(MapShapeItem other) : base(other)
        {
            Points = other.Points?.ToArray();
            ShapeType = other.ShapeType;
            Color = other.Color;
            OutlineColor = other.OutlineColor;
            ColorAlpha = other.ColorAlpha;
        }

        public Point[] Points { get; set; } = new Point[0];

        public ShapeType ShapeType { get; set; } = ShapeType.Polygon;

        public SharpDX.Color? Color { get; set; }

        public SharpDX.Color? OutlineColor { get; set; }

        public float ColorAlpha { get; set; } = 0.5f;
    }
}
