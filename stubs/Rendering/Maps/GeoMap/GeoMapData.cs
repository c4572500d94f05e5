// Stand-in for the map library's geographic map: a map over map tiles, with a home position, a position lock and
// the tiles' attribution, and the center and zoom the map is shown at.
using Csc.Infrastructure.Ui;

namespace Csc.D2D.Maps.GeoMap
{
    public class GeoMapData : MapData
    {
        public GeoMapData()
        {
        }

        public GeoMapData(GeoMapData other) : base(other)
        {
            HomePosition = other.HomePosition;
            LockPosition = other.LockPosition;
            Attribution = (Attribution)other.Attribution?.Clone();
            CenterCoordinate = other.CenterCoordinate;
            ZoomLevel = other.ZoomLevel;
            RelativeZoom = other.RelativeZoom;
        }

        public GeoPosition HomePosition { get; set; }

        public bool LockPosition { get; set; }

        public Attribution Attribution { get; set; }

        /// <summary>
        /// The geographic coordinate at the center of the shown map.
        /// </summary>
        public GeoCoordinate CenterCoordinate { get; set; }

        /// <summary>
        /// The tile zoom level the map is shown at.
        /// </summary>
        public int ZoomLevel { get; set; } = 1;

        /// <summary>
        /// The zoom relative to the tile zoom level.
        /// </summary>
        public double RelativeZoom { get; set; } = 1;

        public override object Clone()
        {
            return new GeoMapData(this);
        }
    }
}
