// Stand-in for the video management server's ServerGroup configuration object, with the members the console uses.

namespace CentralServer
{
    public class ServerGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ServerGroup;

        protected override ResourceType DefaultType => ResourceType.ServerGroup;
    }
}
