// Stand-in for the video management server's VideoSharingServiceConfiguration data, with the members the console uses.

namespace CentralServer
{
    public class VideoSharingServiceConfiguration
    {
        public string CodeBodyTemplate { get; set; }

        public int CodeExpirationTimeSeconds { get; set; }

        public string CodeSubjectTemplate { get; set; }

        public string ConfigJson { get; set; }

        public int Flags { get; set; }

        public string Gateway { get; set; }

        public string LinkBodyTemplate { get; set; }

        public string LinkSubjectTemplate { get; set; }

        public int MailServerId { get; set; }

        public int MaxClipDurationSeconds { get; set; }

        public int MaxSharingTimeMinutes { get; set; }

        public string Mode { get; set; }

        public int NextCodeIntervalSeconds { get; set; }

        public string ServiceUrl { get; set; }

        public int SessionExpirationTimeSeconds { get; set; }
    }
}
