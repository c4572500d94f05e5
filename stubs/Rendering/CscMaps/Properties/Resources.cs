// Stand-in for the map control library's strings: the numbered default titles of new map items.
namespace Csc.Maps.Properties
{
    public static class Resources
    {
        public static string Camera_DefaultTitle_Format => "Camera {0}";
        public static string ControlPanel_DefaultTitle_Format => "Control panel {0}";
        public static string DataChannel_DefaultTitle_Format => "Data channel {0}";
        public static string Door_DefaultTitle_Format => "Door {0}";
        public static string Indicator_DefaultTitle_Format => "Indicator {0}";
        public static string Item_DefaultTitle_Format => "Item {0}";
        public static string MapLink_DefaultTitle_Format => "Map link {0}";
        public static string SharedLayout_DefaultTitle_Format => "Layout {0}";
        public static string UserButton_DefaultTitle_Format => "Button {0}";
        public static string Webpage_DefaultTitle_Format => "Web page {0}";
        public static string Zone_DefaultTitle_Format => "Zone {0}";
    }
}
