// Stand-in for the video management server's upgrade task commands: what a console asks a server's upgrade to do.

namespace CentralServer
{
    public enum InstallationTaskCommands
    {
        Download,
        Install,
        Cancel,
    }
}
