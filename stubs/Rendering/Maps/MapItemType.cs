// Stand-in for the map library's kinds of map item (the values stored in a server map item's Type).
namespace Csc.D2D.Maps
{
    public enum MapItemType
    {
        None = 0,
        DeviceChannel = 1,
        Map = 2,
        Button = 3,
        Layout = 4,
        Door = 5,
        Indicator = 6,
        WebPage = 7,
        DataChannel = 8,
        Zone = 9,
        AccessControlItem = 10,
        ControlPanel = 11,
        Camera = 12,
        MapLink = 13,
        UserButton = 14,
        SharedLayout = 15,
        Webpage = 16,
        AccessControlIcon = 17,
        AccessControl = 18,
        Area = 19,
        MapAction = 20,
        Speaker = 21,
        TextOverlay = 22,
        UrlLink = 23,
        OpcScada = 24,
        CctvCamera = 25,
        Watcher = 26,
        CalculatedTagOrganizer = 27,
        DeviceSensor = 28,
        MetarStation = 29
    }
}
