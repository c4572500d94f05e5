// Stand-in for the video management server's SecurityPartitionConfig configuration object, with the members the console uses.

namespace CentralServer
{
    public class SecurityPartitionConfig : Resource, IAccessControlItem
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.SecurityPartitionConfig;

        protected override ResourceType DefaultType => ResourceType.SecurityPartitionConfig;

        public int AccessControlId { get; set; }

        public int ChannelId { get; set; }

        public string SystemId { get; set; }
    }
}
