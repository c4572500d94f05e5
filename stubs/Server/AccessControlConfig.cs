// Stand-in for the video management server's AccessControlConfig configuration object, with the members the console uses.

namespace CentralServer
{
    public class AccessControlConfig : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.AccessControlConfig;

        public string AccessControlType { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsPasswordSet { get; set; }

        public string MergeDoors { get; set; }

        public string Password { get; set; }

        public int ServerId { get; set; }

        public bool User { get; set; }
    }
}
