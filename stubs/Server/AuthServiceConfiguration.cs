// Stand-in for the video management server's AuthServiceConfiguration data, with the members the console uses.

namespace CentralServer
{
    public class AuthServiceConfiguration
    {
        public string BodyTemplate { get; set; }

        public int CodeExpirationTimeSeconds { get; set; }

        public bool Enabled { get; set; }

        public int NextCodeIntervalSeconds { get; set; }

        public bool SkipForLocalAddress { get; set; }

        public string SubjectTemplate { get; set; }

        public int TokenExpirationTimeSeconds { get; set; }
    }
}
