// Stand-in for the video management server's ExternalServiceActionData data, with the members the console uses.

namespace CentralServer
{
    public class ExternalServiceActionData
    {
        public string Data { get; set; }

        public string Id { get; set; }

        public string Title { get; set; }
    }
}
