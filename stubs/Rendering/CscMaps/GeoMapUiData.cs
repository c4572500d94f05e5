// Stand-in for the map control library's stored settings of a geographic map (kept as XML in the server map's
// UIData): home position and position lock.
using Csc.D2D;

namespace Csc.Maps.GeoMap
{
    public class GeoMapUiData
    {
        public GeoPosition HomePosition { get; set; }

        public bool LockPosition { get; set; }
    }
}
