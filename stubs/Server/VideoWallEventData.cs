// Stand-in for the video management server's VideoWallEventData data, with the members the console uses.

namespace CentralServer
{
    public class VideoWallEventData
    {
        public VideoWallEventMode Mode { get; set; }

        public int ObjectId { get; set; }

        public int ScreenId { get; set; }

        public int ViewPortId { get; set; }
    }
}
