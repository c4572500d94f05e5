// Stand-in for the video management server's DigitalInputMode data: a state a digital input can switch to.

namespace CentralServer
{
    public class DigitalInputMode : TitleIdPair
    {
        public const string ActiveId = "1";

        public const string InactiveId = "0";
    }
}
