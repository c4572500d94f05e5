// Stand-in for the video management server's access control state report: the state of each access control item
// as bits, and the descriptions that name the bits of each kind of item.

using System.Collections.Generic;

namespace CentralServer
{
    public class AccessControlStatuses
    {
        public List<AccessControls.AccessControlItemStatusDescription> Descriptions { get; set; } = new List<AccessControls.AccessControlItemStatusDescription>();

        public Dictionary<int, int> ItemIdToDescriptionIdDict { get; set; } = new Dictionary<int, int>();

        public List<AccessControlItemStatus> ItemStatuses { get; set; } = new List<AccessControlItemStatus>();
    }
}
