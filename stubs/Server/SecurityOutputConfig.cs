// Stand-in for the video management server's SecurityOutputConfig configuration object, with the members the console uses.

namespace CentralServer
{
    public class SecurityOutputConfig : Resource, IAccessControlItem, __nbc9f26b94fede729eccf848e
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.SecurityOutputConfig;

        protected override ResourceType DefaultType => ResourceType.SecurityOutputConfig;

        public int AccessControlId { get; set; }

        public int ChannelId { get; set; }

        public string SystemId { get; set; }
    }
}
