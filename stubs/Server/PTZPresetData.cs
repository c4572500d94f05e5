// Stand-in for the video management server's PTZPresetData data, with the members the console uses.

namespace CentralServer
{
    public class PTZPresetData
    {
        public string Preset { get; set; }

        public int Priority { get; set; }

        public string Title { get; set; }
    }
}
