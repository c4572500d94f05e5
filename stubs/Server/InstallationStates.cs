// Stand-in for the video management server's InstallationStates values: where a server's upgrade stands.

namespace CentralServer
{
    public enum InstallationStates
    {
        Idle,
        UploadDone,
        Timeout,
    }
}
