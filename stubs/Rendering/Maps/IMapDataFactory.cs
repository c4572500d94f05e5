// Stand-in for the map library's factory of a kind of map and its items.
namespace Csc.D2D.Maps
{
    public interface IMapDataFactory
    {
        MapData CreateMapData();

        MapItem CreateMapItem(MapData data, MapItemType type);
    }
}
