// Stand-in for the video management server's BinaryData object, with the members the console uses.

namespace CentralServer
{
    public class BinaryData : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.BinaryData;

        public byte[] Data { get; set; }

        public string Name { get; set; }

        public int ResourceId { get; set; }
    }
}
