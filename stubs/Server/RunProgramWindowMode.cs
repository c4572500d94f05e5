// Stand-in for the video management server's window modes of a program that the run-program action starts.

namespace CentralServer
{
    public enum RunProgramWindowMode
    {
        Hidden,
        Minimized,
        Normal,
    }
}
