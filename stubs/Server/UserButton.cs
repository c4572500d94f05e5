// Stand-in for the video management server's UserButton configuration object, with the members the console uses.

namespace CentralServer
{
    public class UserButton : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.UserButton;

        protected override ResourceType DefaultType => ResourceType.UserButton;
    }
}
