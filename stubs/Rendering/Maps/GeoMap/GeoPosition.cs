// Stand-in for the map library's position of a geographic map view: center, zoom level and zoom relative to it.
using Csc.Infrastructure.Ui;

namespace Csc.D2D.Maps.GeoMap
{
    public class GeoPosition
    {
        public GeoCoordinate Coordinate { get; set; }

        public int Zoom { get; set; }

        public double RelativeZoom { get; set; } = 1;
    }
}
