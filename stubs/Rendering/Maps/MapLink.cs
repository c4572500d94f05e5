// Stand-in for the map library's link to another map.
namespace Csc.D2D.Maps
{
    public class MapLink : MapIconItem
    {
        public MapLink()
        {
        }

        public MapLink(MapLink other) : base(other)
        {
        }

        public override object Clone()
        {
            return new MapLink(this);
        }
    }
}
