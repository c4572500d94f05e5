// Stand-in for the video management server's StatusProblem data, with the members the console uses.

namespace CentralServer
{
    public class StatusProblem
    {
        public ServerErrorCode Error { get; set; }

        public string ErrorText { get; set; }

        public bool IsCritical { get; set; }
    }
}
