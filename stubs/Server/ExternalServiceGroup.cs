// Stand-in for the video management server's ExternalServiceGroup configuration object, with the members the console uses.

namespace CentralServer
{
    public class ExternalServiceGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ExternalServiceGroup;

        protected override ResourceType DefaultType => ResourceType.ExternalServiceGroup;
    }
}
