// Stand-in for the video management server's node of an OPC server's address space, as the server browses it.

namespace CentralServer
{
    public class OpcItemNode
    {
        public string ItemId { get; set; }

        public string Name { get; set; }

        public OpcItemNodeFlags Flags { get; set; }
    }
}
