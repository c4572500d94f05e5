// Stand-in for the video management server's OpcClientConfig configuration object, with the members the console uses.

namespace CentralServer
{
    public class OpcClientConfig : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.OpcClientConfig;

        public bool IsEnabled { get; set; }

        public int ServerId { get; set; }

        public string Host { get; set; }

        public bool IsPasswordSet { get; set; }

        public string Password { get; set; }

        public string ProgId { get; set; }

        public string User { get; set; }
    }
}
