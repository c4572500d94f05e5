// Stand-in for the video management server's MqttClientEvent data (the parameters of an MQTT client event), with the
// members the console uses.

namespace CentralServer
{
    public class MqttClientEvent
    {
        public bool IsRegularExpression { get; set; }

        public MqttClientWillQoS QoS { get; set; }

        public string Text { get; set; }

        public string Topic { get; set; }
    }
}
