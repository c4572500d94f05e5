// Stand-in for the video management server's MqttClient object: its last-will message, kept as a parameter block.

namespace CentralServer
{
    public partial class MqttClient
    {
        public MqttClientWill GetLastWill()
        {
            return ParameterHelper.Decode<MqttClientWill>(this);
        }

        public void SetLastWill(MqttClientWill will)
        {
            will.Encode(this);
        }
    }
}
