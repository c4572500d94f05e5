// Stand-in for the video management server's ExternalServiceEventData data, with the members the console uses.

namespace CentralServer
{
    public class ExternalServiceEventData
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
