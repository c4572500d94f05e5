// Stand-in for the video management server's ControlPanelItem configuration object, with the members the console uses.

namespace CentralServer
{
    public class ControlPanelItem : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ControlPanelItem;

        public int Index { get; set; }

        public int ResourceId { get; set; }

        public int ControlPanelId { get; set; }

        public string IconData { get; set; }

        public int ItemId { get; set; }
    }
}
