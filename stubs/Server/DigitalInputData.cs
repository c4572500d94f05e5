// Stand-in for the video management server's DigitalInputData data, with the members the console uses.

namespace CentralServer
{
    public class DigitalInputData
    {
        public string Id { get; set; }

        public string ModeId { get; set; }

        public string ModeTitle { get; set; }

        public string Title { get; set; }
    }
}
