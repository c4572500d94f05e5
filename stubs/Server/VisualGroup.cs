// Stand-in for the video management server's VisualGroup configuration object, with the members the console uses.

namespace CentralServer
{
    public class VisualGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.VisualGroup;

        protected override ResourceType DefaultType => ResourceType.VisualGroup;
    }
}
