// Stand-in for the video management server's MqttClientAction data, with the members the console uses.

namespace CentralServer
{
    public class MqttClientAction
    {
        public MqttClientWillQoS QoS { get; set; }

        public string Text { get; set; }

        public string Topic { get; set; }
    }
}
