// Stand-in for the video management server's ClientUnit configuration object, with the members the console uses: a
// channel of the clients' own (a web page, which the console's web page view edits as a channel).

namespace CentralServer
{
    public class ClientUnit : DeviceChannel
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ClientUnit;

        protected override ResourceType DefaultType => ResourceType.WebPages;

        public ClientUnitType UnitType { get; set; }
    }
}
