// Stand-in for the video management server's MapGroup configuration object, with the members the console uses.

namespace CentralServer
{
    public class MapGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.MapGroup;
    }
}
