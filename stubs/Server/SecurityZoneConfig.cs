// Stand-in for the video management server's SecurityZoneConfig configuration object, with the members the console uses.

namespace CentralServer
{
    public class SecurityZoneConfig : Resource, IAccessControlItem, __n8da117bbf4e71ca0d92cd5fd
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.SecurityZoneConfig;

        protected override ResourceType DefaultType => ResourceType.SecurityZoneConfig;

        public int AccessControlId { get; set; }

        public int ChannelId { get; set; }

        public string SystemId { get; set; }
    }
}
