// Stand-in for the video management server's MQTT protocol versions a client may speak.

namespace CentralServer
{
    public enum MqttProtocolVersion
    {
        V310,
        V311,
        V500,
    }
}
