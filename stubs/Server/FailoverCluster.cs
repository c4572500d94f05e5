// Stand-in for the video management server's FailoverCluster configuration object, with the members the console uses.

namespace CentralServer
{
    public class FailoverCluster : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.FailoverCluster;

        protected override ResourceType DefaultType => ResourceType.FailoverCluster;
    }
}
