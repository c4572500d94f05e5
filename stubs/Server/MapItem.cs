// Stand-in for the video management server's MapItem configuration object, with the members the console uses: the
// kind of map item is a number (the console's map item types); the resource type stays in Resource.Type.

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

        public new int Type { get; set; }

        /// <summary>
        /// A deep copy of the map item.
        /// </summary>
        public MapItem CloneEx()
        {
            return (MapItem)Clone();
        }
    }
}
