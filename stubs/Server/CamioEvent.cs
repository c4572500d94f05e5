// Stand-in for the video management server's CamioEvent data, with the members the console uses.

namespace CentralServer
{
    public class CamioEvent
    {
        public string Identifier { get; set; }

        public string Query { get; set; }
    }
}
