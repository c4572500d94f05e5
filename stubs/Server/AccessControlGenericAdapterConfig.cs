// Stand-in for the video management server's AccessControlGenericAdapterConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlGenericAdapterConfig
    {
        public uint ConnectionTimeoutSeconds { get; set; }

        public bool Secure { get; set; }

        public uint TempUnlockSeconds { get; set; }
    }
}
