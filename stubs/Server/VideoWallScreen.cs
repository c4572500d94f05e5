// Stand-in for the video management server's VideoWallScreen configuration object, with the members the console uses.

namespace CentralServer
{
    public class VideoWallScreen : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.VideoWallScreen;

        public string Rect { get; set; }

        public string SequenceLayouts { get; set; }
    }
}
