// Stand-in for the video management server's DigitalInputDef data, with the members the console uses.

namespace CentralServer
{
    public class DigitalInputDef
    {
        public int Id { get; set; }

        public string Modes { get; set; }

        public string Title { get; set; }
    }
}
