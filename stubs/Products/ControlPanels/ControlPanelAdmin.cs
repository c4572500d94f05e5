// Stand-in for the control panel library's administration of the panels a server runs. The stand-in server runs
// no panel device, so no panel offers items.

using System.Collections.Generic;

namespace ControlPanels.Managed
{
    public class ControlPanelAdmin
    {
        /// <summary>
        /// The items the panels offer (0 for every panel), by item id.
        /// </summary>
        public void GetItems(uint controlPanelId, out Dictionary<string, ControlPanelItem> items)
        {
            items = new Dictionary<string, ControlPanelItem>();
        }
    }
}
