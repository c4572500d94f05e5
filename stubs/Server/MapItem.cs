// Stand-in for the video management server's MapItem configuration object, with the members the console uses.

namespace CentralServer
{
    public class MapItem : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.MapItem;

        public int LinkedResourceId { get; set; }

        public int LinkedResourceId2 { get; set; }

        public bool Trackable { get; set; }

        public string UIData { get; set; }

        public int ResourceId { get; set; }
    }
}
