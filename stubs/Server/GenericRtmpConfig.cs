// Stand-in for the video management server's GenericRtmpConfig data, with the members the console uses.

namespace CentralServer
{
    public class GenericRtmpConfig
    {
        public bool EnableAudio { get; set; }

        public string Password { get; set; }

        public string Url { get; set; }

        public string UserName { get; set; }
    }
}
