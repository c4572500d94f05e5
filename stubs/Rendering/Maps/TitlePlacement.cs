// Stand-in for the map library's placement of an item's title around its icon.
namespace Csc.D2D.Maps
{
    public enum TitlePlacement
    {
        Default,
        None,
        Top,
        Bottom,
        Left,
        Right
    }
}
