// Stand-in for the video management server's name of one state bit of a kind of access control item, with the
// generic state it stands for (see AccessControlGenericStatuses).

namespace CentralServer.AccessControls
{
    public class AccessControlItemStatusDescription
    {
        public int Id { get; set; }

        public int BitIndex { get; set; }

        public string Title { get; set; }

        public string InternalId { get; set; }
    }
}
