// Stand-in for the video management server's ClientUnitGroup configuration object, with the members the console uses.

namespace CentralServer
{
    public class ClientUnitGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ClientUnitGroup;

        protected override ResourceType DefaultType => ResourceType.WebPagesFolder;
    }
}
