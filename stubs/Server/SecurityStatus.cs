// Stand-in for the video management server's SecurityStatus data, with the members the console uses.

namespace CentralServer
{
    public class SecurityStatus
    {
        public string Type { get; set; }

        public int Flags { get; set; }

        public AccessControlSeverities Severity { get; set; }

        public string Title { get; set; }

        public string Token { get; set; }
    }
}
