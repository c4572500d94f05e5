// Stand-in for the video management server's AccessControlEntraPassConfig data, with the members the console uses.

namespace CentralServer
{
    public class AccessControlEntraPassConfig
    {
        public string ConnectedProgramKey { get; set; }

        public bool Secure { get; set; }

        public uint TempUnlockSeconds { get; set; }
    }
}
