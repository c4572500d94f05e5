// Stand-in for the video management server's BolidOrionConfig configuration object, with the members the console uses.

namespace CentralServer
{
    public class BolidOrionConfig : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.BolidOrionConfig;

        protected override ResourceType DefaultType => ResourceType.BolidOrion;

        public AccessControlTypes AccessControlType { get; set; }

        public string Host { get; set; }

        public bool IsEnabled { get; set; }

        public int Port { get; set; }
    }
}
