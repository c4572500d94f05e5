// Stand-in for the video management server's Network configuration object, with the members the console uses.

namespace CentralServer
{
    public class Network : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Network;

        protected override ResourceType DefaultType => ResourceType.Network;

        public string LocalMask { get; set; }

        public string PublicIp { get; set; }
    }
}
