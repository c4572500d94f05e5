// Stand-in for the video management server's GeoMap configuration object, with the members the console uses.

namespace CentralServer
{
    public class GeoMap : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.GeoMap;

        public string UIData { get; set; }
    }
}
