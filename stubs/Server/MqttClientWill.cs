// Stand-in for the video management server's MqttClientWill data, with the members the console uses.

namespace CentralServer
{
    public class MqttClientWill
    {
        public string Message { get; set; }

        public MqttClientWillQoS QoS { get; set; }

        public bool Retain { get; set; }

        public string Topic { get; set; }
    }
}
