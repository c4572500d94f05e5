// Stand-in for the video management server's SecurityStatus data, with the members the console uses.

namespace CentralServer
{
    public class SecurityStatus
    {
        public ResourceType Type { get; set; }

        public SecurityStatusFlags Flags { get; set; }

        public AccessControlSeverities Severity { get; set; }

        public string Title { get; set; }

        public string Token { get; set; }
    }
}
