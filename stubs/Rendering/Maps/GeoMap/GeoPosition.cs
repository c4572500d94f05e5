// Stand-in for the map library's position of a geographic map view: center, zoom level and zoom relative to it (in
// namespace Csc.D2D, where its caller finds it).
using Csc.Infrastructure.Ui;

namespace Csc.D2D
{
    public class GeoPosition
    {
        public GeoCoordinate Coordinate { get; set; }

        public int Zoom { get; set; }

        public double RelativeZoom { get; set; } = 1;
    }
}
