// Stand-in for the video management server's SecurityPartitionConfig configuration object, with the members the console uses.

namespace CentralServer
{
    public class SecurityPartitionConfig : Resource, IAccessControlItem, __nfb50ed7f67e6710c659a73a3
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.SecurityPartitionConfig;

        protected override ResourceType DefaultType => ResourceType.SecurityPartitionConfig;

        public int AccessControlId { get; set; }

        public int ChannelId { get; set; }

        public string SystemId { get; set; }
    }
}
