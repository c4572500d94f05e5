// Stand-in for the video management server's VideoWallGroup configuration object, with the members the console uses.

namespace CentralServer
{
    public class VideoWallGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.VideoWallGroup;

        protected override ResourceType DefaultType => ResourceType.VideoWallGroup;
    }
}
