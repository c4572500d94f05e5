// Stand-in for the map library's geographic map: a map over map tiles, with a home position, a position lock and
// the tiles' attribution.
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
        }

        public GeoPosition HomePosition { get; set; }

        public bool LockPosition { get; set; }

        public Attribution Attribution { get; set; }

        public override object Clone()
        {
            return new GeoMapData(this);
        }
    }
}
