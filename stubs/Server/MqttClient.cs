// Stand-in for the video management server's MqttClient configuration object, with the members the console uses.

namespace CentralServer
{
    public partial class MqttClient : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.MqttClient;

        public bool IsEnabled { get; set; }

        public int ServerId { get; set; }

        public string BrokerHost { get; set; }

        public int BrokerPort { get; set; }

        public string Cert { get; set; }

        public bool CleanSession { get; set; }

        public string ClientName { get; set; }

        public int KeepAliveSeconds { get; set; }

        public string Password { get; set; }

        public MqttProtocolVersion ProtocolVersion { get; set; }

        public MqttSslProtocolVersion SslProtocolVersion { get; set; }

        public string Username { get; set; }
    }
}
