// Stand-in for the control panel library's item of a panel: a button, switch, indicator or label the panel offers,
// by its own id, with the resource it is tied to.

namespace ControlPanels.Managed
{
    public class ControlPanelItem
    {
        public string Id { get; set; }

        public ItemType Type { get; set; }

        public string Title { get; set; }

        public int ResourceId { get; set; }
    }
}
