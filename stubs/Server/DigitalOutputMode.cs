// Stand-in for the video management server's DigitalOutputMode data: a state a digital output can be switched to.

namespace CentralServer
{
    public class DigitalOutputMode : TitleIdPair
    {
        public const string ActiveId = "1";

        public const string InactiveId = "0";

        public const string PulseId = "pulse";
    }
}
