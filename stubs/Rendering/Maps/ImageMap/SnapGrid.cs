// Stand-in for the map library's snap grid of an image map: shown or not, and its cell vector (null: not snapping).
using System.Windows;

namespace Csc.D2D.Maps.ImageMap
{
    public class SnapGrid
    {
        public bool IsVisible { get; set; }

        public Vector? ScaleVector { get; set; }

        /// <summary>
        /// point moved to the nearest grid node, or unchanged when the grid has no cell vector.
        /// </summary>
        public Point Snap(Point point)
        {
            if (ScaleVector == null || ScaleVector.Value.X <= 0 || ScaleVector.Value.Y <= 0)
                return point;
            var cell = ScaleVector.Value;
            return new Point(System.Math.Round(point.X / cell.X) * cell.X, System.Math.Round(point.Y / cell.Y) * cell.Y);
        }
    }
}
