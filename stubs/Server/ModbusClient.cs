// Stand-in for the video management server's ModbusClient configuration object, with the members the console uses.

namespace CentralServer
{
    public class ModbusClient : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.ModbusClient;

        public bool IsEnabled { get; set; }

        public int ServerId { get; set; }

        public int DeviceId { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }
    }
}
