// Stand-in for the video management server's TLS versions of an MQTT client's secured connection.

namespace CentralServer
{
    public enum MqttSslProtocolVersion
    {
        None,
        Tls10,
        Tls11,
        Tls12,
        Tls13,
    }
}
