// Stand-in for the video management server's DataChannelGroup configuration object, with the members the console uses.

namespace CentralServer
{
    public class DataChannelGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.DataChannelGroup;

        protected override ResourceType DefaultType => ResourceType.DataChannelGroup;
    }
}
