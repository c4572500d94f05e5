// Stand-in for the video management server's VcaCounter configuration object, with the members the console uses.

namespace CentralServer
{
    public class VcaCounter : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.VcaCounter;

        protected override ResourceType DefaultType => ResourceType.VcaCounter;

        public string VcaCounterName { get; set; }

        public string VcaCounterToken { get; set; }
    }
}
