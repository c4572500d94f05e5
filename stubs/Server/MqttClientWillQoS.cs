// Stand-in for the video management server's MqttClientWillQoS values, with the members the console uses.

namespace CentralServer
{
    public enum MqttClientWillQoS
    {
        None,
    }
}
