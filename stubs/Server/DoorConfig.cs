// Stand-in for the video management server's DoorConfig configuration object, with the members the console uses.

namespace CentralServer
{
    public class DoorConfig : Resource, IAccessControlItem, __nbf8b515297c73186235a374f
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.DoorConfig;

        protected override ResourceType DefaultType => ResourceType.DoorConfig;

        public int AccessControlId { get; set; }

        public int ChannelId { get; set; }

        public string SystemId { get; set; }
    }
}
