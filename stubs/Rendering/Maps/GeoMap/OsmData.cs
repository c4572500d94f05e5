// Stand-in for the map library's source of map tiles (the tile server's base URL).
namespace Csc.D2D.Maps.GeoMap
{
    public class OsmData
    {
        public string BaseUrl { get; set; }
    }
}
