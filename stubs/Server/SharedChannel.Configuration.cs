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
            SetConfig(configuration, SharedChannelTypes.Generic);
        }

        private void SetConfig(GenericRtmpConfig configuration, SharedChannelTypes type)
        {
            Type = type;
            configuration.Encode(this);
        }

        // A video platform target has the shape of a generic RTMP target; the channel keeps one target, of its Type.

        public GenericRtmpConfig GetConfigAsYoutube()
        {
            return GetConfigAsGenericRtmp();
        }

        public void SetYoutubeConfig(GenericRtmpConfig configuration)
        {
            SetConfig(configuration, SharedChannelTypes.Youtube);
        }

        public GenericRtmpConfig GetConfigAsWowza()
        {
            return GetConfigAsGenericRtmp();
        }

        public void SetWowzaConfig(GenericRtmpConfig configuration)
        {
            SetConfig(configuration, SharedChannelTypes.Wowza);
        }
    }
}
