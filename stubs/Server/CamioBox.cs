// Stand-in for the video management server's CamioBox data, with the members the console uses.

namespace CentralServer
{
    public class CamioBox
    {
        public string Identifier { get; set; }

        public string MacAddress { get; set; }

        public string Name { get; set; }
    }
}
