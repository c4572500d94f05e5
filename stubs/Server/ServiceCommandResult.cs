// Stand-in for the video management server's answer to a command sent to an external service: an error code and the
// service's text (compressed when IsCompresed).

namespace CentralServer
{
    public class ServiceCommandResult
    {
        public ServerErrorCode ErrorCode { get; set; }

        public string Text { get; set; }

        public bool IsCompresed { get; set; }
    }
}
