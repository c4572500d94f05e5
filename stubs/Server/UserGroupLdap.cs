// Stand-in for the video management server's UserGroupLdap configuration object, with the members the console uses.

namespace CentralServer
{
    public class UserGroupLdap : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.UserGroupLdap;

        protected override ResourceType DefaultType => ResourceType.UserGroupLdap;
    }
}
