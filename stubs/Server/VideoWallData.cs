// Stand-in for the video management server's VideoWallData data, with the members the console uses.

namespace CentralServer
{
    public class VideoWallData
    {
        public int GridSize { get; set; }

        public string Items { get; set; }

        public string Screens { get; set; }
    }
}
