// Stand-in for the video management server's group of Layout resources.

namespace CentralServer
{
    public class LayoutGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.LayoutGroup;

        protected override ResourceType DefaultType => ResourceType.LayoutGroup;
    }
}
