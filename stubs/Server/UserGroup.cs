// Stand-in for the video management server's UserGroup configuration object, with the members the console uses.

namespace CentralServer
{
    public class UserGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.UserGroup;

        protected override ResourceType DefaultType => ResourceType.UserGroup;
    }
}
