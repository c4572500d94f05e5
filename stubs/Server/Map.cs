// Stand-in for the video management server's Map configuration object, with the members the console uses.

namespace CentralServer
{
    public class Map : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Map;

        protected override ResourceType DefaultType => ResourceType.Map;

        public string UIData { get; set; }
    }
}
