// Stand-in for the video management server's ChannelAudioInput data, with the members the console uses.

namespace CentralServer
{
    public class ChannelAudioInput
    {
        public string AttachedAudioInput { get; set; }

        public int ChannelId { get; set; }

        public int Id { get; set; }

        public string InternalAudioInput { get; set; }

        public AudioInputType Type { get; set; }
    }
}
