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

        /// <summary>
        /// The id of the item in the control panel's own list (the source it was picked from).
        /// </summary>
        public string ItemId { get; set; }

        public ControlPanels.Managed.ItemType Type { get; set; }
    }
}
