// Stand-in for the video management server's DigitalInputMode data: a state a digital input can switch to.

namespace CentralServer
{
    public class DigitalInputMode
    {
        public const string ActiveId = "1";

        public const string InactiveId = "0";

        public string Id { get; set; }

        public string Title { get; set; }
    }
}
