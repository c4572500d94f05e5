// Stand-in for the video management server's RunProgramData (the parameters of a run-program action), with the
// members the console uses.

namespace CentralServer
{
    public class RunProgramData
    {
        public string Arguments { get; set; }

        public string FilePath { get; set; }

        public RunProgramWindowMode WindowMode { get; set; }
    }
}
