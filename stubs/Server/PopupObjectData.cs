// Stand-in for the video management server's PopupObjectData data, with the members the console uses.

namespace CentralServer
{
    public class PopupObjectData
    {
        public int ScreenId { get; set; }

        public int ViewPortId { get; set; }
    }
}
