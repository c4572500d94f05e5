// Stand-in for the video management server's group of ControlPanel resources.

namespace CentralServer
{
    public class ControlPanelGroup : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ControlPanelGroup;

        protected override ResourceType DefaultType => ResourceType.ControlPanelGroup;
    }
}
