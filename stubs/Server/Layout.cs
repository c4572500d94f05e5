// Stand-in for the video management server's Layout configuration object, with the members the console uses.

namespace CentralServer
{
    public class Layout : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Layout;

        protected override ResourceType DefaultType => ResourceType.Layout;
    }
}
