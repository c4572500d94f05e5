// Stand-in for the video management server's ControlPanel configuration object, with the members the console uses.

namespace CentralServer
{
    public class ControlPanel : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ControlPanel;

        protected override ResourceType DefaultType => ResourceType.ControlPanel;

        public bool IsEnabled { get; set; }

        public int ServerId { get; set; }
    }
}
