// Stand-in for the video management server's ClientUnit configuration object, with the members the console uses.

namespace CentralServer
{
    public class ClientUnit : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ClientUnit;

        public ClientUnitType UnitType { get; set; }
    }
}
