// Stand-in for the video management server's AccessControlInnerRangeConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlInnerRangeConfig
    {
        public string ApiKey { get; set; }

        public uint ConnectionTimeoutSeconds { get; set; }

        public string PathPrefix { get; set; }

        public bool Secure { get; set; }

        public uint TempUnlockSeconds { get; set; }
    }
}
