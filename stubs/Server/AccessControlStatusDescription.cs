// Stand-in for the video management server's name of one state bit of a kind of access control item.

namespace CentralServer
{
    public class AccessControlStatusDescription
    {
        public int Id { get; set; }

        public int BitIndex { get; set; }

        public string Title { get; set; }
    }
}
