// Stand-in for the video management server's SharedChannel object: its streaming target settings, kept as a
// parameter block.

namespace CentralServer
{
    public partial class SharedChannel
    {
        public GenericRtmpConfig GetConfigAsGenericRtmp()
        {
            return ParameterHelper.Decode<GenericRtmpConfig>(this);
        }

        public void SetGenericRtmpConfig(GenericRtmpConfig configuration)
        {
            configuration.Encode(this);
        }
    }
}
