// Stand-in for the video management server's Device configuration object, with the members the console uses.

namespace CentralServer
{
    public partial class Device : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Device;

        protected override ResourceType DefaultType => ResourceType.Device;

        public DeviceModelCapabilities ConfigFlags { get; set; }

        public string Host { get; set; }

        public int ModelId { get; set; }

        public string Password { get; set; }

        public int Port { get; set; }

        public bool Secure { get; set; }

        public string Username { get; set; }

        public string Configuration { get; set; }

        public string HardwareId { get; set; }
    }
}
