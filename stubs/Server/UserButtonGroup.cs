// Stand-in for the video management server's group of UserButton resources.

namespace CentralServer
{
    public class UserButtonGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.UserButtonGroup;

        protected override ResourceType DefaultType => ResourceType.UserButtonGroup;
    }
}
