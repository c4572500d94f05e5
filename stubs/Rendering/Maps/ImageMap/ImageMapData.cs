// Stand-in for the map library's image map: a map drawn over a background image, with a snap grid, the scale vector
// of one unit and the part of it last shown (ViewPort; default when never positioned).
using System.Windows;

namespace Csc.D2D.Maps.ImageMap
{
    public class ImageMapData : MapData
    {
        public ImageMapData()
        {
        }

        public ImageMapData(ImageMapData other) : base(other)
        {
            Background = other.Background.Copy();
            SnapGrid = new SnapGrid { IsVisible = other.SnapGrid.IsVisible, ScaleVector = other.SnapGrid.ScaleVector };
            ScaleVector = other.ScaleVector;
            ViewPort = other.ViewPort;
        }

        public MapBackground Background { get; private set; } = new MapBackground();

        public SnapGrid SnapGrid { get; private set; } = new SnapGrid();

        public Vector ScaleVector { get; set; } = new Vector(1, 1);

        public Rect ViewPort { get; set; }

        public override object Clone()
        {
            return new ImageMapData(this);
        }
    }
}
