// Stand-in for the video management server's AccessControlStatuses data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlStatuses
    {
        public string Descriptions { get; set; }

        public string ItemIdToDescriptionIdDict { get; set; }

        public string ItemStatuses { get; set; }
    }
}
